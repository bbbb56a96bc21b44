/*
 * Defines the parameter that carries plant rows, the output of the plant row create component and
 * the input of its decomposer. It derives from GarlaViaObjectParam typed on the plant row and sits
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
    public class GarlaViaPlantRowParam : GarlaViaObjectParam<GarlaViaPlantRow>
    {
        public GarlaViaPlantRowParam() : base(new GH_InstanceDescription("GarlaViaPlantRowParam", "GarlaViaPlantRowParam", "GarlaViaPlantRowParam", "Params", "Landscaping objects")) { }
        public override Guid ComponentGuid
        {
            get { return new Guid("{C108D583-49FD-4271-B13E-6C3BD5D8312B}"); }
        }
        protected override Bitmap Icon
        {
            get { return Module1.GetResourceBitmap("GarlaViaPlantRowParam"); }

        }
    }
}
