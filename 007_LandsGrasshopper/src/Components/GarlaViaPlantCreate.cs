/*
 * Builds a plant object from a position point and a plant option set, and outputs it for baking
 * through the bake base class. SolveInstance reads the point through a pointer and the option by
 * ref, and sets the output only when both reads succeed.
 */
using Lands.Grasshopper.Parameters;
using System;

using System.Drawing;
using Grasshopper.Kernel;
using Rhino.Geometry;
using Grasshopper.GUI.Canvas;
using Grasshopper;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Rhino;
using Lands.Grasshopper.Types;
using Quavevia.Grasshopper;

namespace Lands.Grasshopper.Components
{
    /// <summary>
    /// Component that creates a plant; its baking comes from the bake base class.
    /// </summary>
    public class GarlaViaPlantCreate : GarlaViaBakeComponent
    {
        public GarlaViaPlantCreate() : base("GarlaViaPlantCreate", "GarlaViaPlantCreate", "GarlaViaPlantCreate", "Lands.Grasshopper", "GarlaViaPlant")
        {
        }

        protected override void RegisterInputParamsBasic(GH_InputParamManager pManager)
        {
            pManager.AddPointParameter("Position", "Position", "Position", GH_ParamAccess.item);
            pManager.AddParameter(new GarlaViaPlantOptionParam(), "Option", "Option", "Option", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddParameter(new GarlaViaPlantParam(), "GarlaViaPlant", "GarlaViaPlant", "GarlaViaPlant", GH_ParamAccess.item);
        }

        /// <summary>
        /// Unsafe because the point reader takes the address of the local Point3d struct.
        /// </summary>
        protected override unsafe void SolveInstance(IGH_DataAccess DA)
        {
            // Inputs follow the outputs of the twin component; the object is made only when every one was read.
            Point3d position = Point3d.Origin;
            GarlaViaPlantOption option = null;
            // Through the || short-circuit, a failed point read skips the option read. The origin
            // start value is then never used, since no plant is made.
            if (!GetDataPoint(DA, 0, &position) || !GetDataOption(DA, 1, ref option))
                return;
            DA.SetData(0, new GarlaViaPlant(position, option));
        }

        public override Guid ComponentGuid
        {
            // Grasshopper keys saved instances on this value, so it must not change.
            get { return new Guid("{8F73CFE2-A4A8-4DDE-B269-384373520370}"); }
        }

        protected override Bitmap Icon
        {
            get { return Module1.GetResourceBitmap("GarlaViaPlantCreate"); }
        }
    }
}
