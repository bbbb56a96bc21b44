/*
 * Grasshopper parameters for terrains: GarlaViaTerrainParam carries the GarlaViaTerrain objects
 * that every terrain component takes and returns, and GarlaViaTerrainOptionParam carries the
 * GarlaViaTerrainOption given on creation and read back when a terrain is split.
 */
using System;
using Grasshopper.Kernel;
using System.Reflection;

using Rhino.Geometry;

using Quavevia;
using Quavevia.Grasshopper;

using Lands.Grasshopper.Types;

namespace Lands.Grasshopper.Parameters
{
    public class GarlaViaTerrainParam : GarlaViaObjectParam<GarlaViaTerrain>
    {
        public GarlaViaTerrainParam() : base(new GH_InstanceDescription("GarlaViaTerrainParam", "GarlaViaTerrainParam", "GarlaViaTerrainParam", "Params", "Landscaping objects")) { }
        public override Guid ComponentGuid { get { return new Guid("AE91A7F9-5F69-4F72-AF3F-0E3698060D65"); } }
        protected override System.Drawing.Bitmap Icon { get { return Lands.Grasshopper.Module1.GetResourceBitmap(MethodInfo.GetCurrentMethod().DeclaringType.Name); } }
    }

    public class GarlaViaTerrainOptionParam : TB_PersistentParam<GarlaViaTerrainOption>
    {
        /// <summary>
        /// Like the other option parameters, this one passes false as the second base argument,
        /// while the object parameter's base takes only the description.
        /// </summary>
        public GarlaViaTerrainOptionParam() : base(new GH_InstanceDescription("GarlaViaTerrainOptionParam", "GarlaViaTerrainOptionParam", "GarlaViaTerrainOptionParam", "Params", "Landscaping objects"), false) { }
        public override Guid ComponentGuid { get { return new Guid("5F925067-A0F3-41B0-9451-EDDF7E3131C1"); } }
        protected override System.Drawing.Bitmap Icon { get { return Lands.Grasshopper.Module1.GetResourceBitmap(MethodInfo.GetCurrentMethod().DeclaringType.Name); } }
    }
}
