/*
 * Grasshopper parameters for sprinklers: GarlaViaSprinklerParam carries GarlaViaSprinkler objects
 * through GarlaViaObjectParam, while GarlaViaSprinklerOptionParam carries GarlaViaSprinklerOption
 * values through TB_PersistentParam. The sprinkler components register these two types for their
 * object and option inputs and outputs.
 */
using Grasshopper.Kernel;
using System;
using System.Reflection;

using Quavevia.Grasshopper;

using Lands.Grasshopper.Types;


namespace Lands.Grasshopper.Parameters
{
    public class GarlaViaSprinklerParam : GarlaViaObjectParam<GarlaViaSprinkler>
    {
        public GarlaViaSprinklerParam() : base(new GH_InstanceDescription("GarlaViaSprinklerParam", "GarlaViaSprinklerParam", "GarlaViaSprinklerParam", "Params", "Landscaping objects")) { }
        public override Guid ComponentGuid { get { return new Guid("FFD6E60E-F7C0-4B3B-8B0B-5AF7DF9F71A5"); } }
        /// <summary>
        /// MethodInfo.GetCurrentMethod().DeclaringType.Name yields GarlaViaSprinklerParam here, the
        /// resource name passed to GetResourceBitmap.
        /// </summary>
        protected override System.Drawing.Bitmap Icon { get { return Lands.Grasshopper.Module1.GetResourceBitmap(MethodInfo.GetCurrentMethod().DeclaringType.Name); } }
    }

    public class GarlaViaSprinklerOptionParam : TB_PersistentParam<GarlaViaSprinklerOption>
    {
        public GarlaViaSprinklerOptionParam() : base(new GH_InstanceDescription("GarlaViaSprinklerOptionParam", "GarlaViaSprinklerOptionParam", "GarlaViaSprinklerOptionParam", "Params", "Landscaping objects"), false) { }
        public override Guid ComponentGuid { get { return new Guid("AA49F870-A2B3-4456-8B57-13D8C9B89372"); } }
        protected override System.Drawing.Bitmap Icon { get { return Lands.Grasshopper.Module1.GetResourceBitmap(MethodInfo.GetCurrentMethod().DeclaringType.Name); } }
    }
}
