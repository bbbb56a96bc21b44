/*
 * Declares the Grasshopper parameter that carries GarlaViaZoneOption values between components,
 * listed under Params, Landscaping objects. Its fixed GUID lets saved definitions find it again.
 */
using Grasshopper.Kernel;
using Lands.Grasshopper.Types;
using System;
using System.Drawing;
using Quavevia.Grasshopper;

namespace Lands.Grasshopper.Parameters
{
    public class GarlaViaZoneOptionParam : TB_PersistentParam<GarlaViaZoneOption>
    {
        public GarlaViaZoneOptionParam() : base(new GH_InstanceDescription("GarlaViaZoneOptionParam", "GarlaViaZoneOptionParam", "GarlaViaZoneOptionParam", "Params", "Landscaping objects"), false) { }
        public override Guid ComponentGuid { get { return new Guid("{640f3c89-a75b-43c0-a639-7f8dae1bab8d}"); } }
        protected override Bitmap Icon { get { return Module1.GetResourceBitmap("GarlaViaZoneOption"); } }
    }
}
