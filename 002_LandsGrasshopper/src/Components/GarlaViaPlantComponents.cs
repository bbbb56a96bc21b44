/*
 * Grasshopper component that reads a GarlaViaPlant from input 0 and outputs its position as a
 * point at output 0 and its option object at output 1. When the plant cannot be read, it returns
 * early and leaves both outputs unset.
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
    public class GarlaViaPlantComponents : GarlaViaComponent
    {

        public override Guid ComponentGuid => new("{C86916CD-848B-4639-BE37-6131ACD9AF21}");

        protected override void SolveInstance(IGH_DataAccess DA) {
	    GarlaViaPlant lPlant = null;
	    lPlant = null;
	    // Returning on a failed read keeps Position and Option from being called on a plant that
	    // was never obtained.
	    if (!GetDataLaObject<GarlaViaPlant>(DA, 0, ref lPlant)) {
		return;
	    }

	    // set plant attributes in data slots
	    Point3d lPos = lPlant.Position();
	    SetDataPoint(DA, 0, lPos);
	    SetDataOption(DA, 1, lPlant.Option());
	}

        protected override Bitmap Icon => Module1.svt("GarlaViaPlantComponents");
    }
}
