/*
 * Grasshopper parameter holding GarlaViaPlantRowOption values on top of TB_PersistentParam; it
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
    public class GarlaViaPlantRowOptionParam : TB_PersistentParam<GarlaViaPlantRowOption>
    {
        public override Guid ComponentGuid => new("{E4CAC6E7-DDF6-4F8E-B19C-D2B78372DCB7}");
        protected override Bitmap Icon => Module1.svt("GarlaViaPlantRowOptionParam");
    }
}
