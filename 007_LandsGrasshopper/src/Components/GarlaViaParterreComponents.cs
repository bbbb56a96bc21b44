/*
 * Splits a parterre object into its path curve and its option on two outputs; unlike the forest
 * split, it has no positions output. If the parterre cannot be read or is not valid,
 * GetDataLaObject warns and SolveInstance returns with both outputs unset.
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
  public class GarlaViaParterreComponents : GarlaViaComponent
  {
    public GarlaViaParterreComponents() : base("GarlaViaParterreComponents", "GarlaViaParterreComponents", "GarlaViaParterreComponents", "Lands.Grasshopper", "GarlaViaParterre")
    {
    }

    protected override void RegisterInputParamsBasic(GH_InputParamManager pManager)
    {
      pManager.AddParameter(new GarlaViaParterreParam(), "GarlaViaParterre", "GarlaViaParterre", "GarlaViaParterre", GH_ParamAccess.item);
    }

    protected override void RegisterOutputParams(GH_OutputParamManager pManager)
    {
      pManager.AddCurveParameter("PathCurve", "PathCurve", "PathCurve", GH_ParamAccess.item);
      // Option uses GarlaViaParterreOptionParam, the same type GarlaViaParterreCreate takes at its
      // Option input, so the two components can be wired back to back.
      pManager.AddParameter(new GarlaViaParterreOptionParam(), "Option", "Option", "Option", GH_ParamAccess.item);
    }

    public override Guid ComponentGuid
    {
      get { return new Guid("{8A4C6A2F-8669-4D34-B376-7ADC733BBA8A}"); }
    }

    override protected void SolveInstance(IGH_DataAccess DA)
    {
      GarlaViaParterre wpParterre = null;

      if (!GetDataLaObject(DA, 0, ref wpParterre))
      {
        return;
      }

      // Output indices 0 and 1 follow the registration order above.
      SetDataCurve(DA, 0, wpParterre.PathCurve());
      SetDataOption(DA, 1, wpParterre.Option());
    }
    override protected Bitmap Icon
    {
      get { return Module1.GetResourceBitmap("GarlaViaParterreComponents"); }
    }
  }
}
