/*
 * Defines the persistent parameter that carries plant render option sets. It is the output of the
 * render option create component and the input of the render option decomposer. It derives from
 * TB_PersistentParam typed on the render option and is listed under Params, in the Landscaping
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
    public class GarlaViaPlantRenderOptionParam : TB_PersistentParam<GarlaViaPlantRenderOption>
    {
        public GarlaViaPlantRenderOptionParam() : base(new GH_InstanceDescription("GarlaViaPlantRenderOptionParam", "GarlaViaPlantRenderOptionParam", "GarlaViaPlantRenderOptionParam", "Params", "Landscaping objects"), false) { }
        /// <summary>
        /// Saved definitions find this parameter by this value.
        /// </summary>
        public override Guid ComponentGuid
        {
            get { return new Guid("{6109CD58-A1B9-476F-8C36-A35A938A2998}"); }
        }
        protected override System.Drawing.Bitmap Icon
        {
            get { return Module1.GetResourceBitmap("GarlaViaPlantRenderOptionParam"); }
        }
    }
}
