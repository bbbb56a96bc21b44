/*
 * Grasshopper component that reads a GarlaViaPlantRow from input 0 and outputs its path curve, the
 * list of its positions as points, and its option object at outputs 0, 1 and 2. A failed read ends
 * the solve with no outputs set.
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
    public class GarlaViaPlantRowComponents : GarlaViaComponent
    {

        public override Guid ComponentGuid => new("{BBA81FA7-5B8E-4BFB-BEF4-912E9CD32286}");

        protected override void SolveInstance(IGH_DataAccess DA) {
	    GarlaViaPlantRow lPlantRow = null;
	    lPlantRow = null;
	    if (!GetDataLaObject<GarlaViaPlantRow>(DA, 0, ref lPlantRow)) {
		return;
	    }

	    // set the row attributes in data slots
	    SetDataCurve(DA, 0, lPlantRow.PathCurve());
	    // Positions go out through the list setter, so output 1 carries every point of the row
	    // rather than a single item.
	    SetDataPointList(DA, 1, lPlantRow.Positions());
	    SetDataOption(DA, 2, lPlantRow.Option());
	}

        protected override Bitmap Icon => Module1.svt("GarlaViaPlantRowComponents");
    }
}
