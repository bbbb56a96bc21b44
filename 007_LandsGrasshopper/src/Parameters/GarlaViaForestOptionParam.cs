/*
 * Grasshopper parameter holding GarlaViaForestOption values, listed under Params in the
 * Landscaping objects group and used by the forest components' option sockets.
 */
using System;
using System.Drawing;
using Rhino.Geometry;
using Grasshopper.Kernel;
using Quavevia.Grasshopper;
using Lands.Grasshopper.Types;

namespace Lands.Grasshopper.Parameters
{
  public class GarlaViaForestOptionParam : TB_PersistentParam<GarlaViaForestOption>
  {
    public GarlaViaForestOptionParam() : base(new GH_InstanceDescription("GarlaViaForestOptionParam", "GarlaViaForestOptionParam", "GarlaViaForestOptionParam", "Params", "Landscaping objects"), false) { }
    /// <summary>
    /// ComponentGuid identifies this parameter in saved definitions, so changing it breaks existing
    /// files.
    /// </summary>
    public override Guid ComponentGuid
    {
      get { return new Guid("{79E489DE-48D6-45AB-B2D6-3B92E2043FA8}"); }
    }
    protected override Bitmap Icon
    {
      get { return Module1.GetResourceBitmap("GarlaViaForestOptionParam"); }
    }
  }
}
