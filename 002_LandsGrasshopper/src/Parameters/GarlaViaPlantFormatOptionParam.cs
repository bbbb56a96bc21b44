/*
 * Grasshopper parameter holding GarlaViaPlantFormatOption values on top of TB_PersistentParam; it
 * adds only a fixed ComponentGuid, which saved definitions use to find it, and its icon key.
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
    public class GarlaViaPlantFormatOptionParam : TB_PersistentParam<GarlaViaPlantFormatOption>
    {
        public override Guid ComponentGuid => new("{DFBFCD79-74EA-442A-9D62-DFE3E06F639F}");
        protected override Bitmap Icon => Module1.svt("GarlaViaPlantFormatOptionParam");
    }
}
