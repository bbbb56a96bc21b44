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
    /// Component that creates a plant; its inputs, solving and baking come from the bake base
    /// class.
    /// </summary>
    public class GarlaViaPlantCreate : GarlaViaBakeComponent
    {
        /// <summary>
        /// Fixed id that saved definitions use to find this component; keep it stable.
        /// </summary>
        public override Guid ComponentGuid
        {
            get { return new Guid("{8F73CFE2-A4A8-4DDE-B269-384373520370}"); }
        }

        protected override Bitmap Icon
        {
            get { return Module1.GetResourceBitmap("GarlaViaPlantCreate"); }
        }
    }
}
