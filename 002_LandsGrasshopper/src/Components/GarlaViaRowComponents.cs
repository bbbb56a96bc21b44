/*
 * Grasshopper component that reads a GarlaViaRow from input 0 and outputs its path curve, its
 * positions as a point list and its option object at outputs 0, 1 and 2. A failed read returns
 * before any output is set.
 */
using System;
using System.Drawing;

// Grasshopper Libraries
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;

// Rhino Libraries
using Rhino.Geometry;

// Local Libraries
using Lands;
using Lands.Grasshopper.Types;
using Quavevia.Grasshopper;
using Quavevia.Grasshopper.Types;
using Quavevia.Resources;

namespace Lands.Grasshopper.Components
{
    public class GarlaViaRowComponents : GarlaViaComponent
    {

        public override Guid ComponentGuid => new("{d77b14b5-897b-4a92-b2ab-9b78432b4f59}");

        protected override void SolveInstance(IGH_DataAccess DA) {
	    GarlaViaRow lRow = null;
            lRow = null;
	    if (!GetDataLaObject<GarlaViaRow>(DA, 0, ref lRow)) {
		return;
	    }

	    // These accessors run only after a successful read, so they never see a row that was not
	    // obtained.
	    SetDataCurve(DA, 0, lRow.PathCurve());
	    SetDataPointList(DA, 1, lRow.Positions());
	    SetDataOption(DA, 2, lRow.Option());
        }

        protected override Bitmap Icon => Module1.svt("GarlaViaRowComponents");
    }
}
