using Grasshopper.Kernel;
using System;
using System.Reflection;

using Quavevia.Grasshopper;

using Lands.Grasshopper.Types;

namespace Lands.Grasshopper.Parameters
{
    /// <summary>
    /// Persistent parameter for sprinkler options, so hand-set values are stored with the
    /// definition.
    /// </summary>
    public class GarlaViaSprinklerOptionParam : TB_PersistentParam<GarlaViaSprinklerOption>
    {
        public GarlaViaSprinklerOptionParam() : base(new GH_InstanceDescription("GarlaViaSprinklerOptionParam", "GarlaViaSprinklerOptionParam", "GarlaViaSprinklerOptionParam", "Params", "Landscaping objects"), false) { }
        public override Guid ComponentGuid { get { return new Guid("AA49F870-A2B3-4456-8B57-13D8C9B89372"); } }
        protected override System.Drawing.Bitmap Icon { get { return Lands.Grasshopper.Module1.GetResourceBitmap(MethodInfo.GetCurrentMethod().DeclaringType.Name); } }
    }
}
