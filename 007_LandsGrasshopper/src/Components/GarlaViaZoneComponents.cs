/*
 * Grasshopper components for zones and their display options. GarlaViaZoneCreate builds a
 * GarlaViaZone from boundary curves, a label, a label point and a GarlaViaZoneOption, and
 * GarlaViaZoneComponents splits one back into those four values at the same indices.
 * GarlaViaZoneOptionCreate and GarlaViaZoneOptionComponents do the same for the option, which
 * holds hatch and text options, a text alignment and an area flag. Each SolveInstance returns
 * without output when a required read fails. The hatch and text options are the only optional
 * inputs.
 */
using Quavevia.Grasshopper.Types;
using Rhino.Geometry;
using System.Collections.Generic;
using Lands.Grasshopper.Parameters;
using Grasshopper.Kernel;
using Lands.Grasshopper.Types;
using System;
using System.Drawing;
using Quavevia.Grasshopper;

namespace Lands.Grasshopper.Components
{
    /// <summary>
    /// Derives from GarlaViaBakeComponent, while the other three components here use
    /// GarlaViaComponent.
    /// </summary>
    public class GarlaViaZoneCreate:GarlaViaBakeComponent
    {
        public GarlaViaZoneCreate() : base("GarlaViaZoneCreate", "GarlaViaZoneCreate", "GarlaViaZoneCreate", "Lands.Grasshopper", "GarlaViaZone")
        {
        }

        protected override void RegisterInputParamsBasic(GH_InputParamManager pManager)
        {
            pManager.AddCurveParameter("BoundaryCurves", "BoundaryCurves", "BoundaryCurves", GH_ParamAccess.list);
            pManager.AddTextParameter("Label", "Label", "Label", GH_ParamAccess.item);
            pManager.AddPointParameter("LabelPosition", "LabelPosition", "LabelPosition", GH_ParamAccess.item);
            pManager.AddParameter(new GarlaViaZoneOptionParam(), "Option", "Option", "Option", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddParameter(new GarlaViaZoneParam(), "GarlaViaZone", "GarlaViaZone", "GarlaViaZone", GH_ParamAccess.item);
        }

        /// <summary>
        /// Marked unsafe only for GetDataPoint, which writes through a pointer to the stack local
        /// labelPosition.
        /// </summary>
        protected override unsafe void SolveInstance(IGH_DataAccess DA)
        {
            // Inputs follow the outputs of the twin component; the object is made only when every one was read.
            List<Curve> boundaryCurves = null;
            string label = null;
            Point3d labelPosition = Point3d.Origin;
            GarlaViaZoneOption option = null;
            // The || chain stops at the first failed read, so no zone is built and the output
            // stays empty.
            if (!GetDataCurvePlanarClosedList(DA, 0, ref boundaryCurves) || !GetDataString(DA, 1, ref label) || !GetDataPoint(DA, 2, &labelPosition) || !GetDataOption(DA, 3, ref option))
                return;
            DA.SetData(0, new GarlaViaZone(boundaryCurves, label, labelPosition, option));
        }

        public override Guid ComponentGuid { get { return new Guid("{7bbfcda7-314f-4845-be65-2be702567b64}"); } }
        protected override Bitmap Icon { get { return Module1.GetResourceBitmap("GarlaViaZone"); } }
    }

    /// <summary>
    /// Outputs mirror GarlaViaZoneCreate's inputs index for index, so its results can be wired
    /// straight back into it.
    /// </summary>
    public class GarlaViaZoneComponents : GarlaViaComponent
    {
        public GarlaViaZoneComponents() : base("GarlaViaZoneComponents", "GarlaViaZoneComponents", "GarlaViaZoneComponents", "Lands.Grasshopper", "GarlaViaZone")
        {
        }

        protected override void RegisterInputParamsBasic(GH_InputParamManager pManager)
        {
            pManager.AddParameter(new GarlaViaZoneParam(), "GarlaViaZone", "GarlaViaZone", "GarlaViaZone", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddCurveParameter("BoundaryCurves", "BoundaryCurves", "BoundaryCurves", GH_ParamAccess.list);
            pManager.AddTextParameter("Label", "Label", "Label", GH_ParamAccess.item);
            pManager.AddPointParameter("LabelPosition", "LabelPosition", "LabelPosition", GH_ParamAccess.item);
            pManager.AddParameter(new GarlaViaZoneOptionParam(), "Option", "Option", "Option", GH_ParamAccess.item);
        }

        public override Guid ComponentGuid { get { return new Guid("{ec88ca71-e0b0-4766-9bdc-bdd32770668e}"); } }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            GarlaViaZone goo = null;
            // If no zone can be read, nothing is output.
            if (!GetDataLaObject(DA, 0, ref goo)) return;

            SetDataCurveList(DA, 0, goo.BoundaryCurves());
            SetDataString(DA, 1, goo.Label());
            SetDataPoint(DA, 2, goo.LabelPosition());
            SetDataOption(DA, 3, (TB_Option)goo.Option());
        }

        protected override Bitmap Icon { get { return Module1.GetResourceBitmap("GarlaViaZoneComponents"); } }
    }

    public class GarlaViaZoneOptionCreate:GarlaViaComponent
    {
        public GarlaViaZoneOptionCreate() : base("GarlaViaZoneOptionCreate", "GarlaViaZoneOptionCreate", "GarlaViaZoneOptionCreate", "Lands.Grasshopper", "GarlaViaZoneOption")
        {
        }

        protected override void RegisterInputParamsBasic(GH_InputParamManager pManager)
        {
            // Both options are optional. When unconnected they remain null and are passed into the
            // GarlaViaZoneOption as null.
            pManager.AddParameter(new TB_HatchOptionParam(), "hatchOption", "hatchOption", "hatchOption", GH_ParamAccess.item);
            // ParamCount - 1 is the index of the parameter just added.
            pManager[pManager.ParamCount - 1].Optional = true;
            pManager.AddParameter(new TB_TextOptionParam(), "textOption", "textOption", "textOption", GH_ParamAccess.item);
            pManager[pManager.ParamCount - 1].Optional = true;
            pManager.AddIntegerParameter("textAlign", "textAlign", "textAlign", GH_ParamAccess.item);
            pManager.AddBooleanParameter("includeArea", "includeArea", "includeArea", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddParameter(new GarlaViaZoneOptionParam(), "GarlaViaZoneOption", "GarlaViaZoneOption", "GarlaViaZoneOption", GH_ParamAccess.item);
        }

        protected override unsafe void SolveInstance(IGH_DataAccess DA)
        {
            // Inputs follow the outputs of the twin component; the option is made only when every required one was read.
            bool read = true;
            TB_HatchOption hatchOption = null;
            // The result of GetDataOptionOpt is not combined into read, so a missing option never
            // stops the solve.
            GetDataOptionOpt(DA, 0, ref hatchOption);
            TB_TextOption textOption = null;
            GetDataOptionOpt(DA, 1, ref textOption);
            int textAlign = 0;
            // Bounds of int.MinValue and int.MaxValue let any integer through to the cast below.
            read &= GetDataInteger(DA, 2, int.MinValue, int.MaxValue, &textAlign);
            bool includeArea = false;
            read &= GetDataBoolean(DA, 3, &includeArea);
            if (!read) return;
            // The cast takes System.Drawing.ContentAlignment's flag values as they stand: 1 is
            // TopLeft, 32 is MiddleCenter and 1024 is BottomRight. So textAlign needs those
            // numbers, not positions 0–8.
            DA.SetData(0, new GarlaViaZoneOption(hatchOption, textOption, (ContentAlignment)textAlign, includeArea));
        }

        public override Guid ComponentGuid { get { return new Guid("{bcf32399-7e49-4b81-84e8-5c47be2eac02}"); } }
        protected override Bitmap Icon { get { return Module1.GetResourceBitmap("GarlaViaZoneOptions"); } }
    }
    public class GarlaViaZoneOptionComponents : GarlaViaComponent
    {
        public GarlaViaZoneOptionComponents() : base("GarlaViaZoneOptionComponents", "GarlaViaZoneOptionComponents", "GarlaViaZoneOptionComponents", "Lands.Grasshopper", "GarlaViaZoneOption")
        {
        }

        protected override void RegisterInputParamsBasic(GH_InputParamManager pManager)
        {
            pManager.AddParameter(new GarlaViaZoneOptionParam(), "GarlaViaZoneOption", "GarlaViaZoneOption", "GarlaViaZoneOption", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddParameter(new TB_HatchOptionParam(), "hatchOption", "hatchOption", "hatchOption", GH_ParamAccess.item);
            pManager.AddParameter(new TB_TextOptionParam(), "textOption", "textOption", "textOption", GH_ParamAccess.item);
            pManager.AddIntegerParameter("textAlign", "textAlign", "textAlign", GH_ParamAccess.item);
            pManager.AddBooleanParameter("includeArea", "includeArea", "includeArea", GH_ParamAccess.item);
        }

        public override Guid ComponentGuid { get { return new Guid("{883082e2-e14d-4034-b0cf-112179e01334}"); } }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            GarlaViaZoneOption goo = null;
            // If no option can be read, nothing is output.
            if (!GetDataOption(DA, 0, ref goo)) return;

            DA.SetData(0, goo.hatchOption());
            DA.SetData(1, goo.textOption());
            // Casting back to int gives the same numbers GarlaViaZoneOptionCreate accepts; for
            // example, MiddleCenter comes out as 32.
            SetDataInteger(DA, 2, (int)goo.textAlign());
            SetDataBoolean(DA, 3, goo.includeArea());
        }

        protected override System.Drawing.Bitmap Icon { get { return Module1.GetResourceBitmap("GarlaViaZoneOptionsComponents"); } }
    }
}
