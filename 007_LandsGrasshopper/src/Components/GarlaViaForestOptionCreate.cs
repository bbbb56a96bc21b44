using System;
using System.Drawing;
using Grasshopper.Kernel;
using Quavevia;
using Quavevia.Grasshopper;

namespace Lands.Grasshopper.Components
{
  public class GarlaViaForestOptionCreate : GarlaViaComponent
  {
    /// <summary>
    /// Saved definitions refer to this component by its Guid, which must stay fixed.
    /// </summary>
    public override Guid ComponentGuid
    {
      get { return new Guid("{993EA5DB-0735-428A-B70A-0AF368A519FD}"); }
    }

    override protected Bitmap Icon
    {
      get { return Module1.GetResourceBitmap("GarlaViaForestOption"); }
    }
  }
}
