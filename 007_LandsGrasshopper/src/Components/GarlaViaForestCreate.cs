using System;
using System.Drawing;
using Grasshopper.Kernel;
using Rhino.Geometry;

namespace Lands.Grasshopper.Components
{
  /// <summary>
  /// Forest creation component; baking walks its visible outputs through GarlaViaBakeComponent.
  /// </summary>
  public class GarlaViaForestCreate : GarlaViaBakeComponent
  {
    //---------------------------------------
    // Component Attributes
    //---------------------------------------

    public override Guid ComponentGuid
    {
      get { return new Guid("{A11B46BE-7602-46D4-A56E-4438F3FA846C}"); }
    }

    override protected Bitmap Icon
    {
      get { return Module1.GetResourceBitmap("GarlaViaForestCreate"); }
    }
  }
}
