/*
 * Builds a parterre object from a path curve and a parterre option and sets it on one
 * GarlaViaParterreParam output. Its inputs mirror the outputs of GarlaViaParterreComponents.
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
  /// Parterre creation component; baking walks its visible outputs through GarlaViaBakeComponent.
  /// </summary>
  public class GarlaViaParterreCreate : GarlaViaBakeComponent
  {
    public GarlaViaParterreCreate() : base("GarlaViaParterreCreate", "GarlaViaParterreCreate", "GarlaViaParterreCreate", "Lands.Grasshopper", "GarlaViaParterre")
    {
    }

    protected override void RegisterInputParamsBasic(GH_InputParamManager pManager)
    {
      pManager.AddCurveParameter("PathCurve", "PathCurve", "PathCurve", GH_ParamAccess.item);
      // Option is a required item input, since nothing here marks it optional.
      pManager.AddParameter(new GarlaViaParterreOptionParam(), "Option", "Option", "Option", GH_ParamAccess.item);
    }

    protected override void RegisterOutputParams(GH_OutputParamManager pManager)
    {
      // Because this output is a GarlaViaParterreParam, the inherited component bake walks it
      // unless its preview is hidden.
      pManager.AddParameter(new GarlaViaParterreParam(), "GarlaViaParterre", "GarlaViaParterre", "GarlaViaParterre", GH_ParamAccess.item);
    }

    protected override void SolveInstance(IGH_DataAccess DA)
    {
      // Inputs follow the outputs of the twin component; the object is made only when every one was read.
      Curve pathCurve = null;
      GarlaViaParterreOption option = null;
      // Because || short-circuits, the option is read only after GetDataCurveClosed succeeds. On
      // either failure SolveInstance returns and the output stays unset.
      if (!GetDataCurveClosed(DA, 0, ref pathCurve) || !GetDataOption(DA, 1, ref option))
        return;
      DA.SetData(0, new GarlaViaParterre(pathCurve, option));
    }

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
