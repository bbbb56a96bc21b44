/*
 * Grasshopper parameter holding GarlaViaPlantRow objects through GarlaViaObjectParam; it adds only
 * a fixed ComponentGuid, which saved definitions use to find it, and its icon key.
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
    public class GarlaViaPlantRowParam : GarlaViaObjectParam<GarlaViaPlantRow>
    {
        public override Guid ComponentGuid => new("{C108D583-49FD-4271-B13E-6C3BD5D8312B}");
        protected override Bitmap Icon => Module1.svt("GarlaViaPlantRowParam");
    }
}
