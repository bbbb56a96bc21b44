/*
 * Grasshopper component built on GarlaViaBakeComponent that supplies only a fixed ComponentGuid
 * and the icon key "GarlaViaPlantCreate"; everything else it does comes from that base class.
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
    public class GarlaViaPlantCreate : GarlaViaBakeComponent
    {

        public override Guid ComponentGuid => new("{8F73CFE2-A4A8-4DDE-B269-384373520370}");

        protected override Bitmap Icon => Module1.svt("GarlaViaPlantCreate");

    }
}
