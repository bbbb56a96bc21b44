/*
 * Grasshopper component that adds only a fixed ComponentGuid and the icon key
 * "GarlaViaPlantOption" to GarlaViaComponent; its inputs, outputs and solving are all inherited
 * from that base class.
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
    public class GarlaViaPlantOptionCreate : GarlaViaComponent
    {

        public override Guid ComponentGuid => new("{DC35B5C3-7FA7-4365-B00C-D7D32AFDF5C9}");

        protected override Bitmap Icon => Module1.svt("GarlaViaPlantOption");
    }
}
