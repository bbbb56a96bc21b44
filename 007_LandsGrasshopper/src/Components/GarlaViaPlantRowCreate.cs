/*
 * Builds a plant row from a path curve and a plant row option set, and outputs it for baking
 * through the bake base class. SolveInstance reads the curve and the option by their registration
 * indices and sets the output only when both reads succeed.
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
    /// Component that creates a plant row; its baking comes from the bake base class.
    /// </summary>
    public class GarlaViaPlantRowCreate : GarlaViaBakeComponent
    {
        public GarlaViaPlantRowCreate() : base("GarlaViaPlantRowCreate", "GarlaViaPlantRowCreate", "GarlaViaPlantRowCreate", "Lands.Grasshopper", "GarlaViaPlantRow")
        {
        }

        protected override void RegisterInputParamsBasic(GH_InputParamManager pManager)
        {
            // The curve comes first and the option second, which gives them indices 0 and 1 in
            // SolveInstance.
            pManager.AddCurveParameter("PathCurve", "PathCurve", "PathCurve", GH_ParamAccess.item);
            pManager.AddParameter(new GarlaViaPlantRowOptionParam(), "Option", "Option", "Option", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddParameter(new GarlaViaPlantRowParam(), "GarlaViaPlantRow", "GarlaViaPlantRow", "GarlaViaPlantRow", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            // Inputs follow the outputs of the twin component; the object is made only when every one was read.
            Curve pathCurve = null;
            GarlaViaPlantRowOption option = null;
            // The || short-circuit skips the option read after a failed curve read, and the method
            // then leaves the output unset.
            if (!GetDataCurve(DA, 0, ref pathCurve) || !GetDataOption(DA, 1, ref option))
                return;
            // Only the curve and the option reach the constructor; no positions are given to it
            // here.
            DA.SetData(0, new GarlaViaPlantRow(pathCurve, option));
        }

        public override Guid ComponentGuid
        {
            get { return new Guid("{BF59D9E4-1F53-4CA7-B272-DF6656A25FCA}"); }
        }

        protected override Bitmap Icon
        {
            get { return Module1.GetResourceBitmap("GarlaViaPlantRowCreate"); }
        }
    }
}
