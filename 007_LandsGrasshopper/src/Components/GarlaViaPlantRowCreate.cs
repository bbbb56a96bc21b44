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
    /// Component that creates a plant row; its inputs, solving and baking come from the bake base
    /// class.
    /// </summary>
    public class GarlaViaPlantRowCreate : GarlaViaBakeComponent
    {
        /// <summary>
        /// Fixed id that saved definitions use to find this component; keep it stable.
        /// </summary>
        public override Guid ComponentGuid
        {
            get { return new Guid("{BF59D9E4-1F53-4CA7-B272-DF6656A25FCA}"); }
        }

        protected override Bitmap Icon
        {
            get { return Module1.GetResourceBitmap("GarlaViaPlantRowCreate"); }
        }
    }
}
