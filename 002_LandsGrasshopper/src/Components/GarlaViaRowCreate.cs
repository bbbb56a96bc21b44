/*
 * Grasshopper component built on GarlaViaBakeComponent that supplies only a fixed ComponentGuid
 * and the icon key "GarlaViaRow"; its inputs, solving and all other behaviour come from that base
 * class.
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
    public class GarlaViaRowCreate : GarlaViaBakeComponent
    {

        public override Guid ComponentGuid => new("{718d5ef7-2e16-4014-9f5b-fed91dca0a2b}");

        protected override Bitmap Icon => Module1.svt("GarlaViaRow");

    }
}
