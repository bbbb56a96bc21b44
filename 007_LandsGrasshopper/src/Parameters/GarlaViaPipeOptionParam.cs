/*
 * Defines the persistent parameter that carries pipe option sets. The pipe create, pipe decomposer
 * and pipe option components use it for their option ports. It derives from TB_PersistentParam
 * typed on the pipe option and is listed under Params in the Landscaping objects group.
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
    public class GarlaViaPipeOptionParam : TB_PersistentParam<GarlaViaPipeOption>
    {
        public GarlaViaPipeOptionParam() : base(new GH_InstanceDescription("GarlaViaPipeOptionParam", "GarlaViaPipeOptionParam", "GarlaViaPipeOptionParam", "Params", "Landscaping objects"), false) { }
        public override Guid ComponentGuid
        {
            get { return new Guid("{2AD7B30C-5202-4272-A30F-56D8E1EDD456}"); }
        }
        protected override System.Drawing.Bitmap Icon
        {
            get { return Module1.GetResourceBitmap("GarlaViaPipeParam"); }
        }
    }
}
