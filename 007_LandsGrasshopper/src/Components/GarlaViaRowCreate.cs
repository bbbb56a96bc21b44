/*
 * Builds a row from a path curve and a row option set, and outputs it for baking through the bake
 * base class. SolveInstance reads the two inputs by the indices their registration order gives
 * them and sets the output only when both reads succeed.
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
    /// Component that creates a row; its baking comes from the bake base class.
    /// </summary>
    public class GarlaViaRowCreate : GarlaViaBakeComponent
    {
        public GarlaViaRowCreate() : base("GarlaViaRowCreate", "GarlaViaRowCreate", "GarlaViaRowCreate", "Lands.Grasshopper", "GarlaViaRow")
        {
        }

        protected override void RegisterInputParamsBasic(GH_InputParamManager pManager)
        {
            pManager.AddCurveParameter("PathCurve", "PathCurve", "PathCurve", GH_ParamAccess.item);
            pManager.AddParameter(new GarlaViaRowOptionParam(), "Option", "Option", "Option", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddParameter(new GarlaViaRowParam(), "GarlaViaRow", "GarlaViaRow", "GarlaViaRow", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            // Inputs follow the outputs of the twin component; the object is made only when every one was read.
            Curve pathCurve = null;
            GarlaViaRowOption option = null;
            // Through the || short-circuit, a failed curve read skips the option read and nothing
            // is output.
            if (!GetDataCurve(DA, 0, ref pathCurve) || !GetDataOption(DA, 1, ref option))
                return;
            // Only the curve and the option reach the constructor; no positions are supplied here.
            DA.SetData(0, new GarlaViaRow(pathCurve, option));
        }

        public override Guid ComponentGuid
        {
            // Grasshopper keys saved instances on this value, so it must stay unique and fixed.
            get { return new Guid("{718d5ef7-2e16-4014-9f5b-fed91dca0a2b}"); }
        }

        protected override Bitmap Icon
        {
            get { return Module1.GetResourceBitmap("GarlaViaRow"); }

        }


    }
}
