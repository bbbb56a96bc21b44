/*
 * Defines the persistent parameter that carries row option sets. The row create and decomposer
 * components and the row option components use it for their option ports. It derives from
 * TB_PersistentParam typed on the row option and is listed under Params in the Landscaping objects
 * group.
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
    public class GarlaViaRowOptionParam : TB_PersistentParam<GarlaViaRowOption>
    {
        public GarlaViaRowOptionParam() : base(new GH_InstanceDescription("GarlaViaRowOptionParam", "GarlaViaRowOptionParam", "GarlaViaRowOptionParam", "Params", "Landscaping objects"), false) { }
        public override Guid ComponentGuid
        {
            get { return new Guid("{41f90071-de6d-409b-95e9-77bfb422bae7}"); }
        }

        protected override System.Drawing.Bitmap Icon
        {
            get { return Module1.GetResourceBitmap("GarlaViaRowParam"); }
        }
    }
}
