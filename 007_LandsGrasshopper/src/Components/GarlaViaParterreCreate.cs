using System;
using System.Drawing;
using Grasshopper.Kernel;
using Rhino.Geometry;

namespace Lands.Grasshopper.Components
{
  /// <summary>
  /// Parterre creation component; baking walks its visible outputs through GarlaViaBakeComponent.
  /// </summary>
  public class GarlaViaParterreCreate : GarlaViaBakeComponent
  {
    //---------------------------------------
    // Component Attributes
    //---------------------------------------

    public override Guid ComponentGuid
    {
      get { return new Guid("{6DD2B53E-FA45-4F5F-85B0-AE8964619AF6}"); }
    }

    override protected Bitmap Icon
    {
      get { return Module1.GetResourceBitmap("GarlaViaParterreCreate"); }
    }
  }
}
