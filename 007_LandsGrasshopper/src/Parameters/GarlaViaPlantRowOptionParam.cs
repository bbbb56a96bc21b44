/*
 * Defines the persistent parameter that carries plant row option sets. The plant row create and
 * decomposer components and the plant row option components use it. It derives from
 * TB_PersistentParam typed on the plant row option and is listed under Params, in the Landscaping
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
    public class GarlaViaPlantRowOptionParam : TB_PersistentParam<GarlaViaPlantRowOption>
    {
        public GarlaViaPlantRowOptionParam() : base(new GH_InstanceDescription("GarlaViaPlantRowOptionParam", "GarlaViaPlantRowOptionParam", "GarlaViaPlantRowOptionParam", "Params", "Landscaping objects"), false) { }
        public override Guid ComponentGuid
        {
            get { return new Guid("{E4CAC6E7-DDF6-4F8E-B19C-D2B78372DCB7}"); }
        }
        protected override System.Drawing.Bitmap Icon
        {
            get { return Module1.GetResourceBitmap("GarlaViaPlantRowOptionParam"); }
        }
    }
}
