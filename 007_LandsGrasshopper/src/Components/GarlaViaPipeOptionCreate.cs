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
    /// Component that builds a pipe option set; its parameters and solving come from the base
    /// class.
    /// </summary>
    public class GarlaViaPipeOptionCreate : GarlaViaComponent
    {
        /// <summary>
        /// Saved files look this component up by this id, so it must stay fixed.
        /// </summary>
        public override Guid ComponentGuid
        {
            get { return new Guid("{1BA31F4E-5CEE-48B4-A273-47A3EEB85655}"); }
        }


        protected override Bitmap Icon
        {
            get { return Module1.GetResourceBitmap("GarlaViaPipeOptions"); }
        }
    }
}
