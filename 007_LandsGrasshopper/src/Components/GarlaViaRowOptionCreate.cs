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
    /// Component that builds a row option set; its parameters and solving come from the base class.
    /// </summary>
    public class GarlaViaRowOptionCreate : GarlaViaComponent
    {
        /// <summary>
        /// Saved definitions depend on this id; changing it breaks loading of existing files.
        /// </summary>
        public override Guid ComponentGuid
        {
            get { return new Guid("{948c5ea8-6fad-4fd6-9ebe-95d48cfaef9f}"); }
        }

        protected override Bitmap Icon
        {
            get { return Module1.GetResourceBitmap("GarlaViaRowOptions"); }

        }


    }
}
