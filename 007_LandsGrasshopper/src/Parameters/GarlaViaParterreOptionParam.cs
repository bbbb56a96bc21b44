/*
 * Grasshopper parameter holding GarlaViaParterreOption values, listed under Params in the
 * Landscaping objects group and used by the parterre option components and the Option sockets of
 * the parterre components.
 */
using System;
using System.Drawing;
using Rhino.Geometry;
using Grasshopper.Kernel;
using Quavevia.Grasshopper;
using Lands.Grasshopper.Types;

namespace Lands.Grasshopper.Parameters
{
  public class GarlaViaParterreOptionParam : TB_PersistentParam<GarlaViaParterreOption>
  {
    public GarlaViaParterreOptionParam() : base(new GH_InstanceDescription("GarlaViaParterreOptionParam", "GarlaViaParterreOptionParam", "GarlaViaParterreOptionParam", "Params", "Landscaping objects"), false) { }
    public override Guid ComponentGuid
    {
      get { return new Guid("{D1E4CAF3-20FE-49B8-95E8-F2E92415DDC5}"); }
    }
    protected override Bitmap Icon
    {
      get { return Module1.GetResourceBitmap("GarlaViaParterreOptionParam"); }
    }
  }
}
