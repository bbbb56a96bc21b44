/*
 * Takes a plant row apart into its path curve, its list of positions and its plant row option set,
 * the reverse of the plant row create component. One row arrives per solve, and its three values
 * go to outputs 0, 1 and 2 in registration order.
 */
using Lands.Grasshopper.Parameters;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Lands.Grasshopper.Types;
using Rhino;
using Rhino.Geometry;
using System;
using System.Drawing;
using Quavevia.Grasshopper;

namespace Lands.Grasshopper.Components
{
    public class GarlaViaPlantRowComponents : GarlaViaComponent
    {
        public GarlaViaPlantRowComponents() : base("GarlaViaPlantRowComponents", "GarlaViaPlantRowComponents", "GarlaViaPlantRowComponents", "Lands.Grasshopper", "GarlaViaPlantRow")
        {
        }

        protected override void RegisterInputParamsBasic(GH_InputParamManager pManager)
        {
            pManager.AddParameter(new GarlaViaPlantRowParam(), "GarlaViaPlantRow", "GarlaViaPlantRow", "GarlaViaPlantRow", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddCurveParameter("PathCurve", "PathCurve", "PathCurve", GH_ParamAccess.item);
            // Positions use list access, so all points of one row leave as a single list.
            pManager.AddPointParameter("Positions", "Positions", "Positions", GH_ParamAccess.list);
            pManager.AddParameter(new GarlaViaPlantRowOptionParam(), "Option", "Option", "Option", GH_ParamAccess.item);
        }

        public override Guid ComponentGuid
        {
            get { return new Guid("{BBA81FA7-5B8E-4BFB-BEF4-912E9CD32286}"); }
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            GarlaViaPlantRow plantrow = null;
            // The method returns before any output is set when no row is read.
            if (!GetDataLaObject(DA, 0, ref plantrow)) return;

            var curve = plantrow.PathCurve();
            SetDataCurve(DA, 0, curve);

            var plotPoints = plantrow.Positions();
            SetDataPointList(DA, 1, plotPoints);
            // The option is cast with as to TB_Option for the setter, and if that cast does not
            // apply the setter receives null.
            SetDataOption(DA, 2, plantrow.Option() as TB_Option);
        }
        protected override Bitmap Icon
        {
            get { return Module1.GetResourceBitmap("GarlaViaPlantRowComponents"); }
        }


    }
}
