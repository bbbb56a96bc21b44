using Grasshopper.Kernel;
using System;
using System.Reflection;

using Quavevia.Grasshopper;

using Lands.Grasshopper.Types;

namespace Lands.Grasshopper.Parameters
{
    /// <summary>
    /// Persistent parameter for terrain options, with a fixed ComponentGuid for saved definitions.
    /// </summary>
    public class GarlaViaTerrainOptionParam : TB_PersistentParam<GarlaViaTerrainOption>
    {
        public GarlaViaTerrainOptionParam() : base(new GH_InstanceDescription("GarlaViaTerrainOptionParam", "GarlaViaTerrainOptionParam", "GarlaViaTerrainOptionParam", "Params", "Landscaping objects"), false) { }
        public override Guid ComponentGuid { get { return new Guid("5F925067-A0F3-41B0-9451-EDDF7E3131C1"); } }
        protected override System.Drawing.Bitmap Icon { get { return Lands.Grasshopper.Module1.GetResourceBitmap(MethodInfo.GetCurrentMethod().DeclaringType.Name); } }
    }
}
