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
    /// Component that builds a plant render option set; its parameters and solving come from the
    /// base class.
    /// </summary>
    public class GarlaViaPlantRenderOptionCreate : GarlaViaComponent
    {
        /// <summary>
        /// Saved definitions depend on this id; changing it breaks loading of existing files.
        /// </summary>
        public override Guid ComponentGuid
        {
            get { return new Guid("{824B0FC8-E4EE-4A13-9AD9-55D5644B6518}"); }
        }


        protected override Bitmap Icon
        {
            get { return Module1.GetResourceBitmap("GarlaViaPlantRenderOption"); }
        }
    }
}
