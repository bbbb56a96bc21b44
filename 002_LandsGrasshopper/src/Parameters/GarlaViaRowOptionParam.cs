/*
 * Grasshopper parameter holding GarlaViaRowOption values on top of TB_PersistentParam; it adds
 * only a fixed ComponentGuid, which saved definitions rely on, and the icon key
 * "GarlaViaRowParam".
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
    public class GarlaViaRowOptionParam : TB_PersistentParam<GarlaViaRowOption>
    {
        public override Guid ComponentGuid => new("{41f90071-de6d-409b-95e9-77bfb422bae7}");
        protected override Bitmap Icon => Module1.svt("GarlaViaRowParam");
    }
}
