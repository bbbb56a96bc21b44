/*
 * Grasshopper component built on GarlaViaBakeComponent that supplies only a fixed ComponentGuid
 * and the icon key "GarlaViaPlantRowCreate"; its inputs, solving and other behaviour all come from
 * that base class.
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
    public class GarlaViaPlantRowCreate : GarlaViaBakeComponent
    {

        public override Guid ComponentGuid => new("{BF59D9E4-1F53-4CA7-B272-DF6656A25FCA}");

        protected override Bitmap Icon => Module1.svt("GarlaViaPlantRowCreate");

    }
}
