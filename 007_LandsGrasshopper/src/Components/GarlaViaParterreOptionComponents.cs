using System;
using System.Drawing;
using Grasshopper.Kernel;
using Quavevia;
using Lands.Grasshopper.Types;

namespace Lands.Grasshopper.Components
{
  public class GarlaViaParterreOptionComponents : GarlaViaComponent
  {
    public override Guid ComponentGuid
    {
      // Saved definitions find this component by its Guid, so it must not change.
      get { return new Guid("{0AF28232-98A3-4E5C-9AD1-BA8606A5AC4B}"); }
    }
    override protected Bitmap Icon
    {
      get { return Module1.GetResourceBitmap("GarlaViaParterreOptionComponents"); }
    }
  }
}
