/*
 * Grasshopper component that adds only a fixed ComponentGuid and the icon key "GarlaViaRowOptions"
 * to GarlaViaComponent; its inputs, outputs and solving are all inherited from that base class.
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
    public class GarlaViaRowOptionCreate : GarlaViaComponent
    {

        public override Guid ComponentGuid => new("{948c5ea8-6fad-4fd6-9ebe-95d48cfaef9f}");

        protected override Bitmap Icon => Module1.svt("GarlaViaRowOptions");
    }
}
