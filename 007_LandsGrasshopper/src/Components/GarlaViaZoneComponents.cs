using Grasshopper.Kernel;
using Lands.Grasshopper.Types;
using System;
using System.Drawing;
using Quavevia.Grasshopper;

namespace Lands.Grasshopper.Components
{
    public class GarlaViaZoneCreate:GarlaViaBakeComponent
    {
        public override Guid ComponentGuid { get { return new Guid("{7bbfcda7-314f-4845-be65-2be702567b64}"); } }
        protected override Bitmap Icon { get { return Module1.GetResourceBitmap("GarlaViaZone"); } }
    }

    public class GarlaViaZoneComponents : GarlaViaComponent
    {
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

    public class GarlaViaZoneOptionCreate:GarlaViaComponent
    {
        public override Guid ComponentGuid { get { return new Guid("{bcf32399-7e49-4b81-84e8-5c47be2eac02}"); } }
        protected override Bitmap Icon { get { return Module1.GetResourceBitmap("GarlaViaZoneOptions"); } }
    }
    public class GarlaViaZoneOptionComponents : GarlaViaComponent
    {
        public override Guid ComponentGuid { get { return new Guid("{883082e2-e14d-4034-b0cf-112179e01334}"); } }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            GarlaViaZoneOption goo = null;
            if (!GetDataOption(DA, 0, ref goo)) return;

            // Hatch and text options go straight through DA.SetData rather than a typed helper.
            DA.SetData(0, goo.hatchOption());
            DA.SetData(1, goo.textOption());
            // The alignment enum is sent as its integer value, so reordering the enum changes what
            // downstream components receive.
            SetDataInteger(DA, 2, (int)goo.textAlign());
            SetDataBoolean(DA, 3, goo.includeArea());
        }

        protected override System.Drawing.Bitmap Icon { get { return Module1.GetResourceBitmap("GarlaViaZoneOptionsComponents"); } }
    }
}
