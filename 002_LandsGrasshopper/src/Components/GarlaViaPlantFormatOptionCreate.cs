/*
 * Grasshopper component that builds a GarlaViaPlantFormatOption from two string inputs, calibre at
 * index 0 and presentation at index 1, and sets the new option as output 0. The option is only
 * built when both inputs were read.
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
    public class GarlaViaPlantFormatOptionCreate : GarlaViaComponent
    {

        public override Guid ComponentGuid => new("{B8DD81EC-C146-4C41-BAC7-4C9144F5B824}");

        protected override void SolveInstance(IGH_DataAccess DA) {
	    bool lSuccess = true;
	    string lCalibre = null;
	    lCalibre = null;
	    // Non-short-circuit &= makes both reads run before the check, so a failure at input 0
	    // still lets input 1 be read; any failure leaves output 0 unset.
	    lSuccess &= GetDataString(DA, 0, ref lCalibre);
	    string lPresentation = null;
	    lPresentation = null;
	    lSuccess &= GetDataString(DA, 1, ref lPresentation);
	    if (!lSuccess) {
		return;
	    }
	    DA.SetData(0, new GarlaViaPlantFormatOption(lCalibre, lPresentation));
        }

        protected override Bitmap Icon => Module1.svt("GarlaViaPlantFormatOption");
    }
}
