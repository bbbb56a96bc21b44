/*
 * Grasshopper component that adds only a fixed ComponentGuid and the icon key
 * "GarlaViaPlantOptionComponents" to GarlaViaComponent; all of its inputs, outputs and solving are
 * inherited from that base class.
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
    public class GarlaViaPlantOptionComponents : GarlaViaComponent
    {

        public override Guid ComponentGuid => new("{A68BEB3E-7B1A-469A-8F25-E5B35565A0F2}");

        protected override Bitmap Icon => Module1.svt("GarlaViaPlantOptionComponents");
    }
}
