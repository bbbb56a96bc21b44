/*
 * Two Grasshopper parameters that carry the species characteristic option and the soil option
 * between components. Both derive from TB_PersistentParam with false as the second base argument,
 * and they differ only in their type, names, Guid and icon.
 */
using Grasshopper.Kernel;
using System;
using System.Reflection;

using Rhino.Geometry;

using Lands.Grasshopper.Types;
using Quavevia.Grasshopper;

namespace Lands.Grasshopper.Parameters
{
    public class GarlaViaSpecieCharacteristicOptionParam : TB_PersistentParam<GarlaViaSpecieCharacteristicOption>
    {
        /// <summary>
        /// GH_InstanceDescription takes name, nickname, description, category and subcategory, so
        /// this parameter is listed under Params, Landscaping objects.
        /// </summary>
        public GarlaViaSpecieCharacteristicOptionParam() : base(new GH_InstanceDescription("GarlaViaSpecieCharacteristicOptionParam", "GarlaViaSpecieCharacteristicOptionParam", "GarlaViaSpecieCharacteristicOptionParam", "Params", "Landscaping objects"), false) { }
        public override Guid ComponentGuid { get { return new Guid("D65AE29C-22DA-43B2-8E5C-F535F1DC6477"); } }
        protected override System.Drawing.Bitmap Icon { get { return Lands.Grasshopper.Module1.GetResourceBitmap(MethodInfo.GetCurrentMethod().DeclaringType.Name); } }
    }

    public class GarlaViaSpecieSoilOptionParam : TB_PersistentParam<GarlaViaSpecieSoilOption>
    {
        public GarlaViaSpecieSoilOptionParam() : base(new GH_InstanceDescription("GarlaViaSpecieSoilOptionParam", "GarlaViaSpecieSoilOptionParam", "GarlaViaSpecieSoilOptionParam", "Params", "Landscaping objects"), false) { }
        /// <summary>
        /// This Guid is the parameter's identity in saved definitions and must stay fixed.
        /// </summary>
        public override Guid ComponentGuid { get { return new Guid("72D00A31-8DB8-4F6D-AC12-758110C3C0C6"); } }
        protected override System.Drawing.Bitmap Icon { get { return Lands.Grasshopper.Module1.GetResourceBitmap(MethodInfo.GetCurrentMethod().DeclaringType.Name); } }
    }
}
