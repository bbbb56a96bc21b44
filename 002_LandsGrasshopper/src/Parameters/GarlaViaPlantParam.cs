/*
 * Grasshopper parameter holding GarlaViaPlant objects through GarlaViaObjectParam; it adds only a
 * fixed ComponentGuid, which saved definitions rely on, and its icon key.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Special;
using Grasshopper.Kernel.Types;
using System;
using System.Drawing;

using Quavevia.Resources;
using Quavevia.Grasshopper;
using Quavevia.Grasshopper.Types;

using Lands.Grasshopper.Types;

namespace Lands.Grasshopper.Parameters
{
    public class GarlaViaPlantParam : GarlaViaObjectParam<GarlaViaPlant>
    {
        public override Guid ComponentGuid => new("{1DD8FD83-3A37-46C7-8797-DA315D537F25}");
        protected override Bitmap Icon => Module1.svt("GarlaViaPlantParam");
    }
}
