/*
 * Defines the parameter that carries plant objects, the output of the plant create component and
 * the input of the plant decomposer. It derives from GarlaViaObjectParam typed on the plant and
 * sits under Params in the Landscaping objects group.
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
    public class GarlaViaPlantParam : GarlaViaObjectParam<GarlaViaPlant>
    {
        public GarlaViaPlantParam() : base(new GH_InstanceDescription("GarlaViaPlantParam", "GarlaViaPlantParam", "GarlaViaPlantParam", "Params", "Landscaping objects")) { }
        public override Guid ComponentGuid
        {
            get { return new Guid("{1DD8FD83-3A37-46C7-8797-DA315D537F25}"); }
        }
        protected override Bitmap Icon
        {
            get { return Module1.GetResourceBitmap("GarlaViaPlantParam"); }
        }
    }
}
