using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Lands.Grasshopper.Types;
using Rhino;
using Rhino.Geometry;
using System;
using System.Drawing;
using Quavevia.Grasshopper.Types;

namespace Lands.Grasshopper.Components
{
    /// <summary>
    /// Component for plant option sets whose behaviour all comes from the base class.
    /// </summary>
    public class GarlaViaPlantOptionComponents : GarlaViaComponent
    {
        /// <summary>
        /// Saved files look this component up by this id, so it must stay fixed.
        /// </summary>
        public override Guid ComponentGuid
        {
            get { return new Guid("{A68BEB3E-7B1A-469A-8F25-E5B35565A0F2}"); }
        }
        protected override Bitmap Icon
        {
            get { return Module1.GetResourceBitmap("GarlaViaPlantOptionComponents"); }
        }
    }
}
