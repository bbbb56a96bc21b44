/*
 * Grasshopper component that reads a GarlaViaPlantFormatOption from input 0 and outputs its
 * calibre at output 0 and its presentation at output 1, both as strings. A failed read ends the
 * solve with neither output set.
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
    public class GarlaViaPlantFormatOptionComponents : GarlaViaComponent
    {

        public override Guid ComponentGuid => new("{EE8DD21A-52E5-478F-86FC-4DEE4B474831}");

        protected override void SolveInstance(IGH_DataAccess DA) {
	    GarlaViaPlantFormatOption lOption = null;
            lOption = null;
	    // The option is only dereferenced after GetDataOption reports success, so a missing input
	    // never reaches calibre() or presentation().
	    if (!GetDataOption<GarlaViaPlantFormatOption>(DA, 0, ref lOption)) {
		return;
	    }
	    // Set attributes
	    SetDataString(DA, 0, lOption.calibre());
	    SetDataString(DA, 1, lOption.presentation());
	}

        protected override Bitmap Icon => Module1.svt("GarlaViaPlantFormatOptionComponents");
    }
}
