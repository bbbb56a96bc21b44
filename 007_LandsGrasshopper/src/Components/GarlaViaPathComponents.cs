/*
 * Splits a path object into its profile curve, its path curve and its option on three outputs,
 * indexed in registration order. If the path cannot be read or is not valid, GetDataLaObject posts
 * its warning and SolveInstance returns with no output set.
 */
using Rhino.Geometry;
using System.Collections.Generic;
using Lands.Grasshopper.Parameters;
using System;
using System.Drawing;
using Grasshopper.Kernel;
using Quavevia;
using Lands.Grasshopper.Types;

namespace Lands.Grasshopper.Components
{
  public class GarlaViaPathComponents : GarlaViaComponent
  {
    public GarlaViaPathComponents() : base("GarlaViaPathComponents", "GarlaViaPathComponents", "GarlaViaPathComponents", "Lands.Grasshopper", "GarlaViaPath")
    {
    }

    protected override void RegisterInputParamsBasic(GH_InputParamManager pManager)
    {
      pManager.AddParameter(new GarlaViaPathParam(), "GarlaViaPath", "GarlaViaPath", "GarlaViaPath", GH_ParamAccess.item);
    }

    protected override void RegisterOutputParams(GH_OutputParamManager pManager)
    {
      // ProfileCurve is output 0 and PathCurve is output 1; the SetDataCurve calls below rely on
      // this order.
      pManager.AddCurveParameter("ProfileCurve", "ProfileCurve", "ProfileCurve", GH_ParamAccess.item);
      pManager.AddCurveParameter("PathCurve", "PathCurve", "PathCurve", GH_ParamAccess.item);
      // Option uses GarlaViaPathOptionParam, a different parameter type from the forest and
      // parterre options.
      pManager.AddParameter(new GarlaViaPathOptionParam(), "Option", "Option", "Option", GH_ParamAccess.item);
    }

    public override Guid ComponentGuid
    {
      get { return new Guid("{B514FA27-2730-407F-BE34-0C385F727328}"); }
    }

    override protected void SolveInstance(IGH_DataAccess DA)
    {
      GarlaViaPath wpPath = null;

      if (!GetDataLaObject(DA, 0, ref wpPath))
      {
        return;
      }

      SetDataCurve(DA, 0, wpPath.ProfileCurve());
      SetDataCurve(DA, 1, wpPath.PathCurve());
      SetDataOption(DA, 2, wpPath.Option());
    }
    override protected Bitmap Icon
    {
      get { return Module1.GetResourceBitmap("GarlaViaPathComponents"); }
    }
  }
}
