/*
 * Defines the persistent parameter that carries shrub option sets, used for the option output of
 * the shrub decomposer. It derives from TB_PersistentParam typed on the shrub option and is listed
 * under Params, in the Landscaping objects group.
 */
using Grasshopper.GUI;
using Grasshopper.GUI.Canvas;
using Grasshopper.GUI.HTML;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Geometry;
using Grasshopper.Kernel.Special;
using Grasshopper.Kernel.Types;
using Lands.Grasshopper.Types;
using Rhino.Collections;
using Rhino.Geometry;
using Rhino.UI;
using System;
using System.Drawing;
using Quavevia.Grasshopper;
using Quavevia.Grasshopper.Types;

namespace Lands.Grasshopper.Parameters
{
    public class GarlaViaShrubOptionParam : TB_PersistentParam<GarlaViaShrubOption>
    {
        public GarlaViaShrubOptionParam() : base(new GH_InstanceDescription("GarlaViaShrubOptionParam", "GarlaViaShrubOptionParam", "GarlaViaShrubOptionParam", "Params", "Landscaping objects"), false) { }
        /// <summary>
        /// Saved definitions find this parameter by this value, so it must stay unique.
        /// </summary>
        public override Guid ComponentGuid
        {
            get { return new Guid("{C80FE246-4E10-4C0F-B545-AAA4CED5CC8B}"); }
        }
        protected override System.Drawing.Bitmap Icon
        {
            get { return Module1.GetResourceBitmap("GarlaViaShrubOptionParam"); }
        }
    }
}
