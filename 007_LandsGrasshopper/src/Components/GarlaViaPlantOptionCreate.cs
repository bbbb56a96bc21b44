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
    /// Component that builds a plant option set; its parameters and solving come from the base
    /// class.
    /// </summary>
    public class GarlaViaPlantOptionCreate : GarlaViaComponent
    {
        /// <summary>
        /// Fixed id that saved definitions use to find this component; keep it stable.
        /// </summary>
        public override Guid ComponentGuid
        {
            get { return new Guid("{DC35B5C3-7FA7-4365-B00C-D7D32AFDF5C9}"); }
        }


        protected override Bitmap Icon
        {
            get { return Module1.GetResourceBitmap("GarlaViaPlantOption"); }
        }
    }
}
