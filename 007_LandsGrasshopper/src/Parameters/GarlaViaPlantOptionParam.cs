/*
 * Grasshopper parameter holding GarlaViaPlantOption values. The forest option components use it
 * with list access for the plant options that a forest option carries.
 */
using System;
using System.Drawing;
using Grasshopper.Kernel;
using Quavevia.Grasshopper;
using Quavevia;
using Lands.Grasshopper.Types;

namespace Lands.Grasshopper.Parameters
{
  public class GarlaViaPlantOptionParam : TB_PersistentParam<GarlaViaPlantOption>
  {
    public GarlaViaPlantOptionParam() : base(new GH_InstanceDescription("GarlaViaPlantOptionParam", "GarlaViaPlantOptionParam", "GarlaViaPlantOptionParam", "Params", "Landscaping objects"), false) { }
    public override Guid ComponentGuid
    {
      get { return new Guid("{E5365A1A-82A0-49CE-8B51-26B0ADAD40C3}"); }
    }
    override protected Bitmap Icon
    {
      get { return Module1.GetResourceBitmap("GarlaViaPlantOptionParam"); }
    }
  }
}
