using Grasshopper.Kernel.Types;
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

        protected override unsafe void SolveInstance(IGH_DataAccess DA)
        {
            // Inputs follow the outputs of the twin component; the object is made only when every one was read.
            List<Curve> boundaryCurves = null;
            string label = null;
            Point3d labelPosition = Point3d.Origin;
            GarlaViaZoneOption option = null;
            if (!GetDataCurvePlanarClosedList(DA, 0, ref boundaryCurves) || !GetDataString(DA, 1, ref label) || !GetDataPoint(DA, 2, &labelPosition) || !GetDataOption(DA, 3, ref option))
                return;
            DA.SetData(0, new GarlaViaZone(boundaryCurves, label, labelPosition, option));
        }

        public override Guid ComponentGuid { get { return new Guid("{7bbfcda7-314f-4845-be65-2be702567b64}"); } }
        protected override Bitmap Icon { get { return Module1.GetResourceBitmap("GarlaViaZone"); } }
    }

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
            // Stops before any output is set when no zone is read, leaving all four outputs empty.
            if (!GetDataLaObject(DA, 0, ref goo)) return;

            SetDataCurveList(DA, 0, goo.BoundaryCurves());
            SetDataString(DA, 1, goo.Label());
            SetDataPoint(DA, 2, goo.LabelPosition());
            // The zone option is cast to TB_Option so SetDataOption can pass it on.
            SetDataOption(DA, 3, (TB_Option)goo.Option());
        }

        protected override Bitmap Icon { get { return Module1.GetResourceBitmap("GarlaViaZoneComponents"); } }
    }
}
