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
}
