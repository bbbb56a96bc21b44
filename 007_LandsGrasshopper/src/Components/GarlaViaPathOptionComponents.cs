/*
 * Takes a path option set apart into its detail number and its justification integer, the reverse
 * of the option create component. Item access on the input hands one option to each solve. The two
 * outputs are filled by index in the order they are registered.
 */
using Lands.Grasshopper.Parameters;
using Grasshopper.Kernel;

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
    public class GarlaViaPathOptionComponents : GarlaViaComponent
    {
        public GarlaViaPathOptionComponents() : base("GarlaViaPathOptionComponents", "GarlaViaPathOptionComponents", "GarlaViaPathOptionComponents", "Lands.Grasshopper", "GarlaViaPathOption")
        {
        }

        protected override void RegisterInputParamsBasic(GH_InputParamManager pManager)
        {
            pManager.AddParameter(new GarlaViaPathOptionParam(), "GarlaViaPathOption", "GarlaViaPathOption", "GarlaViaPathOption", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddNumberParameter("detail", "detail", "detail", GH_ParamAccess.item);
            pManager.AddIntegerParameter("justification", "justification", "justification", GH_ParamAccess.item);
        }

        public override Guid ComponentGuid
        {
            get { return new Guid("{CCB504A7-E2BB-4316-9A22-A4BA09EB1798}"); }
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            GarlaViaPathOption option = null;
            // Without an option no output is set, so both ports stay empty for that item instead
            // of carrying defaults.
            if (!GetDataOption(DA, 0, ref option)) return;

            // Output 0 is the number port and output 1 the integer port, matching the registration
            // order above.
            SetDataNumber(DA, 0, option.detail());
            SetDataInteger(DA, 1, option.justification());
        }
        protected override Bitmap Icon
        {
            get { return Module1.GetResourceBitmap("GarlaViaPathOptionComponents"); }
        }
    }
}
