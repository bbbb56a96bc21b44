/*
 * Grasshopper parameter that carries GarlaViaShrub objects, the type output by
 * GarlaViaShrubCreate; on top of GarlaViaObjectParam it adds only its description, a fixed Guid
 * and an icon looked up by class name.
 */
using Grasshopper.Kernel;
using System;
using System.Reflection;

using Lands.Grasshopper.Types;

namespace Lands.Grasshopper.Parameters
{
    public class GarlaViaShrubParam : GarlaViaObjectParam<GarlaViaShrub>
    {
        public GarlaViaShrubParam() : base(new GH_InstanceDescription("GarlaViaShrubParam", "GarlaViaShrubParam", "GarlaViaShrubParam", "Params", "Landscaping objects")) { }
        public override Guid ComponentGuid { get { return new Guid("FF31B783-1B75-4DDE-B63D-0D24FA636E4C"); } }
        protected override System.Drawing.Bitmap Icon { get { return Lands.Grasshopper.Module1.GetResourceBitmap(MethodInfo.GetCurrentMethod().DeclaringType.Name); } }
    }
}
