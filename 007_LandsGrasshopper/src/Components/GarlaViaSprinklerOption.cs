using System;
using System.Reflection;

using Grasshopper.Kernel;

using Lands.Grasshopper.Types;

namespace Lands.Grasshopper.Components
{
    /// <summary>
    /// Splits a sprinkler option into type, description, symbol block, radius and angle.
    /// </summary>
    public class GarlaViaSprinklerOptionComponents : GarlaViaComponent
    {
        public override System.Guid ComponentGuid { get { return new Guid("19631B9C-2EC8-41E5-BFA4-FFE33438541F"); } }

        /// <summary>
        /// Output indices 0 to 4 must match the registered outputs; type is an integer, and radius
        /// and angle are numbers.
        /// </summary>
        protected override void SolveInstance(IGH_DataAccess DA)
        {
            GarlaViaSprinklerOption lSprinklerOption = null;
            // If the option cannot be read, the method returns early and leaves every output
            // empty.
            if (!GetDataOption(DA, 0, ref lSprinklerOption)) return;

            SetDataInteger(DA, 0, lSprinklerOption.type());
            SetDataString(DA, 1, lSprinklerOption.description());
            SetDataBlock(DA, 2, lSprinklerOption.symbolBlock());
            SetDataNumber(DA, 3, lSprinklerOption.radius());
            SetDataNumber(DA, 4, lSprinklerOption.angle());
        }

        protected override System.Drawing.Bitmap Icon { get { return Lands.Grasshopper.Module1.GetResourceBitmap(MethodInfo.GetCurrentMethod().DeclaringType.Name); } }
    }

    /// <summary>
    /// The fixed ComponentGuid identifies this component in saved definitions.
    /// </summary>
    public class GarlaViaSprinklerOptionCreate : GarlaViaComponent
    {
        public override System.Guid ComponentGuid { get { return new Guid("47A1277E-F27E-439D-93B0-AF16CDA9C583"); } }
        protected override System.Drawing.Bitmap Icon { get { return Lands.Grasshopper.Module1.GetResourceBitmap(MethodInfo.GetCurrentMethod().DeclaringType.Name); } }
    }
}
