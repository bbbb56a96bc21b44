/*
 * Grasshopper component that builds one GarlaViaShrub from a path curve and a shrub option. The
 * two inputs are registered at indices 0 and 1 and read back by those same indices in
 * SolveInstance, so the registration order and the read order must match. The only output is the
 * new shrub at index 0.
 */
using Lands.Grasshopper.Types;
using Rhino.Geometry;
using Lands.Grasshopper.Parameters;
using System;
using System.Reflection;

using Grasshopper.Kernel;

namespace Lands.Grasshopper.Components
{
    public class GarlaViaShrubCreate : GarlaViaBakeComponent
    {
        public GarlaViaShrubCreate() : base("GarlaViaShrubCreate", "GarlaViaShrubCreate", "GarlaViaShrubCreate", "Lands.Grasshopper", "GarlaViaShrub")
        {
        }

        protected override void RegisterInputParamsBasic(GH_InputParamManager pManager)
        {
            pManager.AddCurveParameter("PathCurve", "PathCurve", "PathCurve", GH_ParamAccess.item);
            pManager.AddParameter(new GarlaViaShrubOptionParam(), "Option", "Option", "Option", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddParameter(new GarlaViaShrubParam(), "GarlaViaShrub", "GarlaViaShrub", "GarlaViaShrub", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            // Inputs follow the outputs of the twin component; the object is made only when every one was read.
            Curve pathCurve = null;
            GarlaViaShrubOption option = null;
            // The || stops at the first failed read, so the option at index 1 is not fetched when
            // the curve at index 0 failed, and no output is set in either case.
            if (!GetDataCurveClosed(DA, 0, ref pathCurve) || !GetDataOption(DA, 1, ref option))
                return;
            DA.SetData(0, new GarlaViaShrub(pathCurve, option));
        }

        public override System.Guid ComponentGuid { get { return new Guid("8F435C1D-8A69-424A-AA73-762BA1D4499F"); } }
        protected override System.Drawing.Bitmap Icon { get { return Lands.Grasshopper.Module1.GetResourceBitmap(MethodInfo.GetCurrentMethod().DeclaringType.Name); } }
    }
}
