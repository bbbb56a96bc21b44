/*
 * Defines the parameter that carries rows, the output of the row create component and the input of
 * the row decomposer. It derives from GarlaViaObjectParam typed on the row and sits under Params
 * in the Landscaping objects group.
 */
using Grasshopper.Kernel;
using Grasshopper.GUI;
using Grasshopper.GUI.Canvas;
using Grasshopper.Kernel.Types;
using Lands.Grasshopper.Types;
using Rhino;
using Rhino.Geometry;
using System;
using System.Drawing;

namespace Lands.Grasshopper.Parameters
{
    public class GarlaViaRowParam : GarlaViaObjectParam<GarlaViaRow>
    {
        public GarlaViaRowParam() : base(new GH_InstanceDescription("GarlaViaRowParam", "GarlaViaRowParam", "GarlaViaRowParam", "Params", "Landscaping objects")) { }
        public override Guid ComponentGuid
        {
            get { return new Guid("{7b08d179-6300-48e4-8bc8-ee17ba8ed56f}"); }
        }
        protected override Bitmap Icon
        {
            get { return Module1.GetResourceBitmap("GarlaViaRowParam"); }
        }
    }
}
