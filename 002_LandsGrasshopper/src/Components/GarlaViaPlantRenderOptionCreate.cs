/*
 * Grasshopper component that adds only a fixed ComponentGuid and the icon key
 * "GarlaViaPlantRenderOption" to GarlaViaComponent; its inputs, outputs and solving are all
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
    public class GarlaViaPlantRenderOptionCreate : GarlaViaComponent
    {

        public override Guid ComponentGuid => new("{824B0FC8-E4EE-4A13-9AD9-55D5644B6518}");

        protected override Bitmap Icon => Module1.svt("GarlaViaPlantRenderOption");
    }
}
