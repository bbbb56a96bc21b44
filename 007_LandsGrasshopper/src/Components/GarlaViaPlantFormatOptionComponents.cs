/*
 * Takes a plant format option set apart into its calibre and presentation strings, the reverse of
 * the format option create component. Each solve reads one option and writes the two strings to
 * outputs 0 and 1.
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
    public class GarlaViaPlantFormatOptionComponents : GarlaViaComponent
    {
        public GarlaViaPlantFormatOptionComponents() : base("GarlaViaPlantFormatOptionComponents", "GarlaViaPlantFormatOptionComponents", "GarlaViaPlantFormatOptionComponents", "Lands.Grasshopper", "GarlaViaPlantFormatOption")
        {
        }

        protected override void RegisterInputParamsBasic(GH_InputParamManager pManager)
        {
            pManager.AddParameter(new GarlaViaPlantFormatOptionParam(), "GarlaViaPlantFormatOption", "GarlaViaPlantFormatOption", "GarlaViaPlantFormatOption", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            // Both outputs are text ports, and their registration order sets the indices
            // SolveInstance writes to.
            pManager.AddTextParameter("calibre", "calibre", "calibre", GH_ParamAccess.item);
            pManager.AddTextParameter("presentation", "presentation", "presentation", GH_ParamAccess.item);
        }

        public override Guid ComponentGuid
        {
            // Saved definitions locate this component by this value.
            get { return new Guid("{EE8DD21A-52E5-478F-86FC-4DEE4B474831}"); }
        }
        
        protected override void SolveInstance(IGH_DataAccess DA)
        {
            GarlaViaPlantFormatOption option = null;
            // When no option is read, both outputs stay empty for that item.
            if (!GetDataOption(DA, 0, ref option)) return;

            // Calibre and presentation are passed on here without any change or check.
            SetDataString(DA, 0, option.calibre());
            SetDataString(DA, 1, option.presentation());
        }
        protected override Bitmap Icon
        {
            get { return Module1.GetResourceBitmap("GarlaViaPlantFormatOptionComponents"); }
        }
    }
}
