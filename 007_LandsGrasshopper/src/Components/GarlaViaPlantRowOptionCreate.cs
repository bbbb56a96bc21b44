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
    /// Component that builds a plant row option set; its parameters and solving come from the base
    /// class.
    /// </summary>
    public class GarlaViaPlantRowOptionCreate : GarlaViaComponent
    {
        /// <summary>
        /// Saved definitions depend on this id; changing it breaks loading of existing files.
        /// </summary>
        public override Guid ComponentGuid
        {
            get { return new Guid("{0F2FB2F6-A67E-4D34-B00F-C495501D8FC5}"); }
        }
        protected override Bitmap Icon
        {
            get { return Module1.GetResourceBitmap("GarlaViaPlantRowOption"); }
        }
    }
}
