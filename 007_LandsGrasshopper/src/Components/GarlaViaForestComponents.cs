/*
 * Splits a forest object into its path curve, its point positions and its option.
 * GarlaViaForestCreate takes the curve and the option back in, but it has no positions input, so
 * the positions can only be read out here.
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
  public class GarlaViaForestComponents : GarlaViaComponent
  {
    public GarlaViaForestComponents() : base("GarlaViaForestComponents", "GarlaViaForestComponents", "GarlaViaForestComponents", "Lands.Grasshopper", "GarlaViaForest")
    {
    }

    protected override void RegisterInputParamsBasic(GH_InputParamManager pManager)
    {
      pManager.AddParameter(new GarlaViaForestParam(), "GarlaViaForest", "GarlaViaForest", "GarlaViaForest", GH_ParamAccess.item);
    }

    protected override void RegisterOutputParams(GH_OutputParamManager pManager)
    {
      pManager.AddCurveParameter("PathCurve", "PathCurve", "PathCurve", GH_ParamAccess.item);
      pManager.AddPointParameter("Positions", "Positions", "Positions", GH_ParamAccess.list);
      // Option uses GarlaViaForestOptionParam, so it can feed GarlaViaForestOptionComponents or
      // the Option input of GarlaViaForestCreate directly.
      pManager.AddParameter(new GarlaViaForestOptionParam(), "Option", "Option", "Option", GH_ParamAccess.item);
    }

    public override Guid ComponentGuid
    {
      get { return new Guid("{168EC10D-DAC8-4DD6-9C8D-EDCDDDF785BD}"); }
    }

    override protected void SolveInstance(IGH_DataAccess DA)
    {
      GarlaViaForest wpForest = null;

      // If the forest cannot be read or is not valid, GetDataLaObject warns and all three outputs
      // stay unset.
      if (!GetDataLaObject(DA, 0, ref wpForest))
      {
        return;
      }

      SetDataCurve(DA, 0, wpForest.PathCurve());
      SetDataPointList(DA, 1, wpForest.Positions());
      SetDataOption(DA, 2, wpForest.Option());
    }

    override protected Bitmap Icon
    {
      get { return Module1.GetResourceBitmap("GarlaViaForestComponents"); }
    }
  }
}
