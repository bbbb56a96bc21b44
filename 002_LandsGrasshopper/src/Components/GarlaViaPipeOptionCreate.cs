/*
 * Grasshopper component that adds only a fixed ComponentGuid and the icon key
 * "GarlaViaPipeOptions" to GarlaViaComponent; its inputs, outputs and solving are all inherited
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
    public class GarlaViaPipeOptionCreate : GarlaViaComponent
    {

        public override Guid ComponentGuid => new("{1BA31F4E-5CEE-48B4-A273-47A3EEB85655}");

        protected override Bitmap Icon => Module1.svt("GarlaViaPipeOptions");

    }
}
