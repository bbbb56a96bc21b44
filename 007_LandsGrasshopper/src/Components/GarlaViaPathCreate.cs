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
    /// Component that creates a path; its inputs, solving and baking come from the shared bake base
    /// class.
    /// </summary>
    public class GarlaViaPathCreate : GarlaViaBakeComponent
    {
        /// <summary>
        /// Fixed id that saved definitions use to find this component; keep it stable.
        /// </summary>
        public override Guid ComponentGuid
        {
            get { return new Guid("{913CEF5E-3042-49F8-8381-04051356EE06}"); }
        }

        protected override Bitmap Icon
        {
            get { return Module1.GetResourceBitmap("GarlaViaPathCreate"); }
        }
    }
}
