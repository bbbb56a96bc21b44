/*
 * Builds a plant format option set from two strings, calibre and presentation, and sends it to the
 * single output. Both inputs are read into locals by ref, and their results are folded into one
 * flag. The option is made only when both reads succeeded.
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
    public class GarlaViaPlantFormatOptionCreate : GarlaViaComponent
    {
        public GarlaViaPlantFormatOptionCreate() : base("GarlaViaPlantFormatOptionCreate", "GarlaViaPlantFormatOptionCreate", "GarlaViaPlantFormatOptionCreate", "Lands.Grasshopper", "GarlaViaPlantFormatOption")
        {
        }

        protected override void RegisterInputParamsBasic(GH_InputParamManager pManager)
        {
            pManager.AddTextParameter("calibre", "calibre", "calibre", GH_ParamAccess.item);
            pManager.AddTextParameter("presentation", "presentation", "presentation", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddParameter(new GarlaViaPlantFormatOptionParam(), "GarlaViaPlantFormatOption", "GarlaViaPlantFormatOption", "GarlaViaPlantFormatOption", GH_ParamAccess.item);
        }

        public override Guid ComponentGuid
        {
            get { return new Guid("{B8DD81EC-C146-4C41-BAC7-4C9144F5B824}"); }
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            // The flag starts true and each &= can only clear it, so one failed read is enough to
            // skip construction.
            bool read = true;

            string calibre = null;
            // The &= form still runs this read after an earlier failure, so both inputs are
            // visited on every solve.
            read &= GetDataString(DA, 0, ref calibre);

            string presentation = null;
            read &= GetDataString(DA, 1, ref presentation);

            // On a failed read nothing is set, so the output port stays empty instead of carrying
            // a half-filled option.
            if (!read) return;

            DA.SetData(0, new GarlaViaPlantFormatOption(calibre, presentation));
        }

        protected override Bitmap Icon
        {
            get { return Module1.GetResourceBitmap("GarlaViaPlantFormatOption"); }
        }
    }
}
