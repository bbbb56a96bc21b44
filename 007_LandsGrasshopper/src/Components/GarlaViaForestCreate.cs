/*
 * Builds a forest object from a path curve and a forest option, both item inputs, and sets it on a
 * single GarlaViaForestParam output. Its inputs mirror the PathCurve and Option outputs of
 * GarlaViaForestComponents.
 */
using Lands.Grasshopper.Types;
using System.Collections.Generic;
using Lands.Grasshopper.Parameters;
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
    public GarlaViaForestCreate() : base("GarlaViaForestCreate", "GarlaViaForestCreate", "GarlaViaForestCreate", "Lands.Grasshopper", "GarlaViaForest")
    {
    }

    protected override void RegisterInputParamsBasic(GH_InputParamManager pManager)
    {
      pManager.AddCurveParameter("PathCurve", "PathCurve", "PathCurve", GH_ParamAccess.item);
      pManager.AddParameter(new GarlaViaForestOptionParam(), "Option", "Option", "Option", GH_ParamAccess.item);
    }

    protected override void RegisterOutputParams(GH_OutputParamManager pManager)
    {
      // Because this output is a GarlaViaForestParam, the inherited component bake reaches its
      // BakeGeometry unless the output's preview is hidden.
      pManager.AddParameter(new GarlaViaForestParam(), "GarlaViaForest", "GarlaViaForest", "GarlaViaForest", GH_ParamAccess.item);
    }

    protected override void SolveInstance(IGH_DataAccess DA)
    {
      // Inputs follow the outputs of the twin component; the object is made only when every one was read.
      Curve pathCurve = null;
      GarlaViaForestOption option = null;
      // The curve is read through GetDataCurveClosed, not a plain curve read. Because ||
      // short-circuits, the option input is not read at all when the curve read fails, and
      // SolveInstance returns with the output unset.
      if (!GetDataCurveClosed(DA, 0, ref pathCurve) || !GetDataOption(DA, 1, ref option))
        return;
      DA.SetData(0, new GarlaViaForest(pathCurve, option));
    }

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
