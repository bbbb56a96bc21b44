/*
 * Registers a component that takes a plant option set as its only input and declares no output
 * ports. SolveInstance reads that option by ref into a local, and nothing is written back because
 * the component has no outputs to write to.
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
    /// <summary>
    /// Component that takes a plant option set apart.
    /// </summary>
    public class GarlaViaPlantOptionComponents : GarlaViaComponent
    {
        public GarlaViaPlantOptionComponents() : base("GarlaViaPlantOptionComponents", "GarlaViaPlantOptionComponents", "GarlaViaPlantOptionComponents", "Lands.Grasshopper", "GarlaViaPlantOption")
        {
        }

        protected override void RegisterInputParamsBasic(GH_InputParamManager pManager)
        {
            // Item access hands one option to each solve.
            pManager.AddParameter(new GarlaViaPlantOptionParam(), "GarlaViaPlantOption", "GarlaViaPlantOption", "GarlaViaPlantOption", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            GarlaViaPlantOption option = null;
            // The result of the read is not checked, since nothing after it depends on the option.
            GetDataOption(DA, 0, ref option);
        }

        public override Guid ComponentGuid
        {
            // This value keeps the component's identity stable in saved definitions.
            get { return new Guid("{A68BEB3E-7B1A-469A-8F25-E5B35565A0F2}"); }
        }
        protected override Bitmap Icon
        {
            get { return Module1.GetResourceBitmap("GarlaViaPlantOptionComponents"); }
        }
    }
}
