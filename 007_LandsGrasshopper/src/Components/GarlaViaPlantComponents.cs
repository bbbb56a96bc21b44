/*
 * Takes a plant object apart into its position point and its plant option set, the reverse of the
 * plant create component. One plant is handled per solve, and its values go to outputs 0 and 1 in
 * registration order.
 */
using Lands.Grasshopper.Parameters;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Lands.Grasshopper.Types;
using Rhino;
using Rhino.Geometry;
using System;
using System.Drawing;
using Quavevia.Grasshopper.Types;

namespace Lands.Grasshopper.Components
{
    public class GarlaViaPlantComponents : GarlaViaComponent
    {
        public GarlaViaPlantComponents() : base("GarlaViaPlantComponents", "GarlaViaPlantComponents", "GarlaViaPlantComponents", "Lands.Grasshopper", "GarlaViaPlant")
        {
        }

        protected override void RegisterInputParamsBasic(GH_InputParamManager pManager)
        {
            pManager.AddParameter(new GarlaViaPlantParam(), "GarlaViaPlant", "GarlaViaPlant", "GarlaViaPlant", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddPointParameter("Position", "Position", "Position", GH_ParamAccess.item);
            pManager.AddParameter(new GarlaViaPlantOptionParam(), "Option", "Option", "Option", GH_ParamAccess.item);
        }

        /// <summary>
        /// This value must stay unique and unchanged so that saved canvases keep finding this
        /// component.
        /// </summary>
        public override Guid ComponentGuid
        {
            get { return new Guid("{C86916CD-848B-4639-BE37-6131ACD9AF21}"); }
        }
        
        protected override void SolveInstance(IGH_DataAccess DA)
        {
            GarlaViaPlant plant = null;
            // The method returns before writing any output when no plant is read.
            if (!GetDataLaObject(DA, 0, ref plant)) return;

            // The position goes to the point port at index 0 and the option to index 1.
            var position = plant.Position();
            SetDataPoint(DA, 0, position);
            SetDataOption(DA, 1, plant.Option());
        }
        protected override Bitmap Icon
        {
            get { return Module1.GetResourceBitmap("GarlaViaPlantComponents"); }
        }
    }
}
