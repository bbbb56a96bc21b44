/*
 * Declares the Grasshopper parameter that carries GarlaViaZone objects, built on
 * GarlaViaObjectParam and listed under Params, Landscaping objects, with a fixed GUID and its own
 * icon.
 */
using Grasshopper.Kernel;
using Lands.Grasshopper.Types;
using System;
using System.Drawing;

namespace Lands.Grasshopper.Parameters
{
    public class GarlaViaZoneParam:GarlaViaObjectParam<GarlaViaZone>
    {
        public GarlaViaZoneParam() : base(new GH_InstanceDescription("GarlaViaZoneParam", "GarlaViaZoneParam", "GarlaViaZoneParam", "Params", "Landscaping objects")) { }
        public override Guid ComponentGuid { get { return new Guid("{436ac69a-773d-4f61-b828-44aa0de3d2ee}"); } }
        protected override Bitmap Icon { get { return Module1.GetResourceBitmap("GarlaViaZoneParam"); } }
    }
}
