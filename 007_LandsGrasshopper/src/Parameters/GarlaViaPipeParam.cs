/*
 * Defines the parameter that carries pipe objects, the output of the pipe create component and the
 * input of the pipe decomposer. It derives from GarlaViaObjectParam typed on the pipe and sits
 * under Params in the Landscaping objects group.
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
    public class GarlaViaPipeParam : GarlaViaObjectParam<GarlaViaPipe>
    {
        public GarlaViaPipeParam() : base(new GH_InstanceDescription("GarlaViaPipeParam", "GarlaViaPipeParam", "GarlaViaPipeParam", "Params", "Landscaping objects")) { }
        public override Guid ComponentGuid
        {
            get { return new Guid("{411821EB-CBEF-4F3F-AD2F-7968C9119D38}"); }
        }
        protected override Bitmap Icon
        {
            get { return Module1.GetResourceBitmap("GarlaViaPipeParam"); }
        }
    }
}
