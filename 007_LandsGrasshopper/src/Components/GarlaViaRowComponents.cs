/*
 * Takes a row apart into its path curve, its list of positions and its row option set, the reverse
 * of the row create component. One row is handled per solve, and the three values are written to
 * outputs 0, 1 and 2 in the order the ports are registered.
 */
using Lands.Grasshopper.Parameters;
using System;

using System.Drawing;
using Grasshopper.Kernel;
using Rhino.Geometry;
using Grasshopper.GUI.Canvas;
using Grasshopper;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Rhino;

using Lands.Grasshopper.Types;
using Quavevia.Grasshopper.Types;
using Quavevia.Grasshopper;

namespace Lands.Grasshopper.Components
{
    public class GarlaViaRowComponents : GarlaViaComponent
    {
        public GarlaViaRowComponents() : base("GarlaViaRowComponents", "GarlaViaRowComponents", "GarlaViaRowComponents", "Lands.Grasshopper", "GarlaViaRow")
        {
        }

        protected override void RegisterInputParamsBasic(GH_InputParamManager pManager)
        {
            pManager.AddParameter(new GarlaViaRowParam(), "GarlaViaRow", "GarlaViaRow", "GarlaViaRow", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddCurveParameter("PathCurve", "PathCurve", "PathCurve", GH_ParamAccess.item);
            // List access lets all positions of one row leave together as a single list.
            pManager.AddPointParameter("Positions", "Positions", "Positions", GH_ParamAccess.list);
            pManager.AddParameter(new GarlaViaRowOptionParam(), "Option", "Option", "Option", GH_ParamAccess.item);
        }

        public override Guid ComponentGuid
        {
            get { return new Guid("{d77b14b5-897b-4a92-b2ab-9b78432b4f59}"); }
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            GarlaViaRow galerybed = null;
            // The method returns before any output is set when no row is read.
            if (!GetDataLaObject(DA, 0, ref galerybed)) return;

            var curve = galerybed.PathCurve();
            SetDataCurve(DA, 0, curve);

            var plotPoints = galerybed.Positions();
            SetDataPointList(DA, 1, plotPoints);
            // The option is passed here without the cast that the plant row decomposer applies.
            SetDataOption(DA, 2, galerybed.Option());
        }
        protected override Bitmap Icon
        {
            get { return Module1.GetResourceBitmap("GarlaViaRowComponents"); }
        }

        
    }
}
