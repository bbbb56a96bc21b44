/*
 * Grasshopper component that reads a GarlaViaPlantRenderOption from input 0 and outputs its season
 * at output 0 and its foliage density at output 1, both as integers. If the option cannot be read,
 * no output is set.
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
    public class GarlaViaPlantRenderOptionComponents : GarlaViaComponent
    {

        public override Guid ComponentGuid => new("{46279EE8-DCCA-417A-AD04-8B346089CB7E}");

        protected override void SolveInstance(IGH_DataAccess DA) {
	    GarlaViaPlantRenderOption lOption = null;
            lOption = null;
	    // The early return keeps season() and foliageDensity() from being called when no option
	    // was obtained.
	    if (!GetDataOption<GarlaViaPlantRenderOption>(DA, 0, ref lOption)) {
		return;
	    }
	    // Set attributes
	    SetDataInteger(DA, 0, lOption.season());
	    SetDataInteger(DA, 1, lOption.foliageDensity());
	}

        protected override Bitmap Icon => Module1.svt("GarlaViaPlantRenderOptionComponents");
    }
}
