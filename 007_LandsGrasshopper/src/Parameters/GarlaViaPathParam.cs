/*
 * Defines the parameter that carries path objects, used as the output of the path create
 * component. It derives from GarlaViaObjectParam typed on the path and is listed under Params, in
 * the Landscaping objects group.
 */
using Grasshopper.Kernel;
using Grasshopper.GUI;
using Grasshopper.GUI.Canvas;
using Lands.Grasshopper.Parameters;
using Lands.Grasshopper.Types;
using System;
using System.Drawing;

namespace Lands.Grasshopper.Parameters
{
    public class GarlaViaPathParam : GarlaViaObjectParam<GarlaViaPath>
    {
        public GarlaViaPathParam() : base(new GH_InstanceDescription("GarlaViaPathParam", "GarlaViaPathParam", "GarlaViaPathParam", "Params", "Landscaping objects")) { }
        public override Guid ComponentGuid
        {
            get { return new Guid("{E8D98191-A1DA-451E-8BA5-1F13CB50BEE2}"); }
        }
        protected override Bitmap Icon
        {
            get { return Module1.GetResourceBitmap("GarlaViaPathParam"); }
        }
    }
}
