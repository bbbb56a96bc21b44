/*
 * Defines the persistent parameter that carries path option sets between components. The path
 * create component and the path option components use it for their option ports. It derives from
 * TB_PersistentParam typed on the path option and is listed under Params, in the Landscaping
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
    public class GarlaViaPathOptionParam : TB_PersistentParam<GarlaViaPathOption>
    {
        public GarlaViaPathOptionParam() : base(new GH_InstanceDescription("GarlaViaPathOptionParam", "GarlaViaPathOptionParam", "GarlaViaPathOptionParam", "Params", "Landscaping objects"), false) { }
        /// <summary>
        /// Saved definitions find this parameter by this value.
        /// </summary>
        public override Guid ComponentGuid
        {
            get { return new Guid("{2F5E7D04-D0AE-4120-9390-5D436886E9E3}"); }
        }
        protected override System.Drawing.Bitmap Icon
        {
            get { return Module1.GetResourceBitmap("GarlaViaPathOptionParam"); }
        }
    }
}
