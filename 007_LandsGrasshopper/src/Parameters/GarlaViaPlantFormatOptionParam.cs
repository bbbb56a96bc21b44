/*
 * Defines the persistent parameter that carries plant format option sets. It is the output of the
 * format option create component and the input of the format option decomposer. It derives from
 * TB_PersistentParam typed on the format option and is listed under Params, in the Landscaping
 * objects group.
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
    public class GarlaViaPlantFormatOptionParam : TB_PersistentParam<GarlaViaPlantFormatOption>
    {
        public GarlaViaPlantFormatOptionParam() : base(new GH_InstanceDescription("GarlaViaPlantFormatOptionParam", "GarlaViaPlantFormatOptionParam", "GarlaViaPlantFormatOptionParam", "Params", "Landscaping objects"), false) { }
        /// <summary>
        /// Saved definitions find this parameter by this value.
        /// </summary>
        public override Guid ComponentGuid
        {
            get { return new Guid("{DFBFCD79-74EA-442A-9D62-DFE3E06F639F}"); }
        }
        protected override System.Drawing.Bitmap Icon
        {
            get { return Module1.GetResourceBitmap("GarlaViaPlantFormatOptionParam"); }
        }
    }
}
