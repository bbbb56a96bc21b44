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
    /// Component that builds a path option set; its parameters and solving come from the base
    /// class.
    /// </summary>
    public class GarlaViaPathOptionCreate : GarlaViaComponent
    {
        /// <summary>
        /// Saved files look this component up by this id, so it must stay fixed.
        /// </summary>
        public override Guid ComponentGuid
        {
            get { return new Guid("{9E33D2E4-31E9-4C98-AE42-4DFDDD63FE23}"); }
        }


        protected override Bitmap Icon
        {
            get { return Module1.GetResourceBitmap("GarlaViaPathOption"); }
        }
    }
}
