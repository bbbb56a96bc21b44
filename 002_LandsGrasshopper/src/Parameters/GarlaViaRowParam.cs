/*
 * Grasshopper parameter holding GarlaViaRow objects through GarlaViaObjectParam; it adds only a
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
    public class GarlaViaRowParam : GarlaViaObjectParam<GarlaViaRow>
    {
        public override Guid ComponentGuid => new("{7b08d179-6300-48e4-8bc8-ee17ba8ed56f}");
        protected override Bitmap Icon => Module1.svt("GarlaViaRowParam");
    }
}
