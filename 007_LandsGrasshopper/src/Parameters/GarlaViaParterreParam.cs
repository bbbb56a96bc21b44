/*
 * Grasshopper parameter for parterre objects. It takes preview and bake from GarlaViaObjectParam
 * over GarlaViaParterre and supplies only its own description, id and icon.
 */
using System;
using Grasshopper.Kernel;
using Quavevia.Grasshopper;
using System.Drawing;  

namespace Lands.Grasshopper.Parameters
{
  public class GarlaViaParterreParam : GarlaViaObjectParam<Types.GarlaViaParterre>
  {
    public GarlaViaParterreParam() : base(new GH_InstanceDescription("GarlaViaParterreParam", "GarlaViaParterreParam", "GarlaViaParterreParam", "Params", "Landscaping objects")) { }
    public override Guid ComponentGuid
    {
      get { return new Guid("{4C3E5A4C-F168-46D8-A8B4-0E3D60C7CE78}"); }
    }

    override protected Bitmap Icon
    {
      get { return Module1.GetResourceBitmap("GarlaViaParterreParam"); }
    }
  }
}
