/*
 * Takes a shrub object apart into its path curve and its shrub option set. One shrub is read per
 * solve, and its values go to outputs 0 and 1 in the order the ports are registered.
 */
using Lands.Grasshopper.Parameters;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Lands.Grasshopper.Types;
using Rhino;
using Rhino.Geometry;
using System;
using System.Drawing;
using Quavevia.Grasshopper.Types;

namespace Lands.Grasshopper.Components
{
    public class GarlaViaShrubComponents : GarlaViaComponent
    {
        public GarlaViaShrubComponents() : base("GarlaViaShrubComponents", "GarlaViaShrubComponents", "GarlaViaShrubComponents", "Lands.Grasshopper", "GarlaViaShrub")
        {
        }

        protected override void RegisterInputParamsBasic(GH_InputParamManager pManager)
        {
            pManager.AddParameter(new GarlaViaShrubParam(), "GarlaViaShrub", "GarlaViaShrub", "GarlaViaShrub", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            // Unlike the row decomposers there is no positions port, so the option sits at index
            // 1.
            pManager.AddCurveParameter("PathCurve", "PathCurve", "PathCurve", GH_ParamAccess.item);
            pManager.AddParameter(new GarlaViaShrubOptionParam(), "Option", "Option", "Option", GH_ParamAccess.item);
        }

        public override Guid ComponentGuid
        {
            // Saved definitions locate this component by this value, so it must not change.
            get { return new Guid("{341A0DB6-E676-4D23-9AFD-658FB1FD4581}"); }
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            GarlaViaShrub shrub = null;
            // With no shrub read, the method returns before either output is set.
            if (!GetDataLaObject(DA, 0, ref shrub)) return;

            var curve = shrub.PathCurve();
            SetDataCurve(DA, 0, curve);

            SetDataOption(DA, 1, shrub.Option());
        }
        protected override Bitmap Icon
        {
            get { return Module1.GetResourceBitmap("GarlaViaShrubComponents"); }

        }
    }
}
