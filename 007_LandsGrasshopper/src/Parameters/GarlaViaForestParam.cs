/*
 * Grasshopper parameter for forest objects. Deriving from GarlaViaObjectParam over GarlaViaForest
 * gives it that class's preview and bake, so it supplies only its own description, id and icon.
 */
using System;
using Grasshopper.Kernel;
using Quavevia.Grasshopper;
using System.Drawing;  

namespace Lands.Grasshopper.Parameters
{
  public class GarlaViaForestParam : GarlaViaObjectParam<Types.GarlaViaForest>
  {
    public GarlaViaForestParam() : base(new GH_InstanceDescription("GarlaViaForestParam", "GarlaViaForestParam", "GarlaViaForestParam", "Params", "Landscaping objects")) { }
    public override Guid ComponentGuid
    {
      get { return new Guid("{59B1468C-1061-4A5A-821B-CE061DDE92BD}"); }
    }

    override protected Bitmap Icon
    {
      get { return Module1.GetResourceBitmap("GarlaViaForestParam"); }
    }
  }
}
