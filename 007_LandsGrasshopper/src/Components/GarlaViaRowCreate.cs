using System;

using System.Drawing;
using Grasshopper.Kernel;
using Rhino.Geometry;
using Grasshopper.GUI.Canvas;
using Grasshopper;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Rhino;

using Lands.Grasshopper.Types;
using Quavevia.Grasshopper;

namespace Lands.Grasshopper.Components
{
    /// <summary>
    /// Component that creates a row; its inputs, solving and baking come from the bake base class.
    /// </summary>
    public class GarlaViaRowCreate : GarlaViaBakeComponent
    {
        /// <summary>
        /// Fixed id that saved definitions use to find this component; keep it stable.
        /// </summary>
        public override Guid ComponentGuid
        {
            get { return new Guid("{718d5ef7-2e16-4014-9f5b-fed91dca0a2b}"); }
        }

        protected override Bitmap Icon
        {
            get { return Module1.GetResourceBitmap("GarlaViaRow"); }

        }


    }
}
