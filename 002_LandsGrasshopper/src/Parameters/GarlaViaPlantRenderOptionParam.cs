/*
 * Grasshopper parameter holding GarlaViaPlantRenderOption values on top of TB_PersistentParam; it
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
    public class GarlaViaPlantRenderOptionParam : TB_PersistentParam<GarlaViaPlantRenderOption>
    {
        public override Guid ComponentGuid => new("{6109CD58-A1B9-476F-8C36-A35A938A2998}");
        protected override Bitmap Icon => Module1.svt("GarlaViaPlantRenderOptionParam");
    }
}
