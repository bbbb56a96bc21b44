using System;
using System.Drawing;
using Grasshopper.Kernel;
using Rhino.Geometry;

namespace Lands.Grasshopper.Components
{
  /// <summary>
  /// Component whose identity is fixed by this Guid.
  /// </summary>
  public class GarlaViaExplode : GarlaViaComponent
  {
    public override Guid ComponentGuid
    {
      // Saved definitions locate the component by this Guid, so it must stay the same.
      get { return new Guid("{C50215EE-3A4B-4355-B3C3-35B79A85E1D7}"); }
    }

    override protected Bitmap Icon
    {
      get { return Module1.GetResourceBitmap("GarlaViaExplode"); }
    }
  }
}
