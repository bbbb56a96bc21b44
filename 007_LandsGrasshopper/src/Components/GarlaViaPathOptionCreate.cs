/*
 * Builds a path option set from a detail number and a justification integer and sends it to the
 * single output. SolveInstance reads each input by its registration index into a local through a
 * pointer. It constructs the option once the outcome of every read is known.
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
    /// Component that builds a path option set.
    /// </summary>
    public class GarlaViaPathOptionCreate : GarlaViaComponent
    {
        public GarlaViaPathOptionCreate() : base("GarlaViaPathOptionCreate", "GarlaViaPathOptionCreate", "GarlaViaPathOptionCreate", "Lands.Grasshopper", "GarlaViaPathOption")
        {
        }

        protected override void RegisterInputParamsBasic(GH_InputParamManager pManager)
        {
            pManager.AddNumberParameter("detail", "detail", "detail", GH_ParamAccess.item);
            pManager.AddIntegerParameter("justification", "justification", "justification", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddParameter(new GarlaViaPathOptionParam(), "GarlaViaPathOption", "GarlaViaPathOption", "GarlaViaPathOption", GH_ParamAccess.item);
        }

        /// <summary>
        /// Marked unsafe because the number and integer readers take the address of a stack local,
        /// so the project has to allow unsafe code.
        /// </summary>
        protected override unsafe void SolveInstance(IGH_DataAccess DA)
        {
            // Inputs follow the outputs of the twin component; the option is made only when every required one was read.
            bool read = true;
            double detail = 0;
            // The &= operator evaluates its right side every time, so unlike a || chain each input
            // is still read after an earlier failure.
            read &= GetDataNumber(DA, 0, &detail);
            int justification = 0;
            // The bounds int.MinValue to int.MaxValue admit every integer, so no justification
            // value is rejected for its range.
            read &= GetDataInteger(DA, 1, int.MinValue, int.MaxValue, &justification);
            if (!read) return;
            DA.SetData(0, new GarlaViaPathOption(detail, justification));
        }

        public override Guid ComponentGuid
        {
            get { return new Guid("{9E33D2E4-31E9-4C98-AE42-4DFDDD63FE23}"); }
        }


        protected override Bitmap Icon
        {
            get { return Module1.GetResourceBitmap("GarlaViaPathOption"); }
        }
    }
}
