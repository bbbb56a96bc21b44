using System;
using System.Reflection;

using Grasshopper.Kernel;

using Lands.Grasshopper.Types;

namespace Lands.Grasshopper.Components
{
    /// <summary>
    /// Splits a shrub option into its separate values, one output per field, in the index order
    /// below.
    /// </summary>
    public class GarlaViaShrubOptionComponents : GarlaViaComponent
    {
        public override System.Guid ComponentGuid { get { return new Guid("E47641D0-E64B-4437-83AE-8268522A6E2E"); } }

        /// <summary>
        /// Output indices 0 to 6 must match the registered output parameters; reordering these
        /// calls swaps the values silently.
        /// </summary>
        protected override void SolveInstance(IGH_DataAccess DA)
        {
            // When no option can be read, the method returns before any output is set, leaving all
            // outputs empty for this iteration.
            GarlaViaShrubOption lShrubOption = null; if (!GetDataOption<GarlaViaShrubOption>(DA, 0, ref lShrubOption)) return;

            DA.SetData(0, lShrubOption.plantOption());
            SetDataInteger(DA, 1, lShrubOption.distributionMethod());
            SetDataNumber(DA, 2, lShrubOption.linealDensity());
            SetDataNumber(DA, 3, lShrubOption.density());
            DA.SetData(4, lShrubOption.forestOption());
            DA.SetData(5, lShrubOption.hatchOption());
            SetDataInteger(DA, 6, lShrubOption.patternGradient());
        }

        protected override System.Drawing.Bitmap Icon { get { return Lands.Grasshopper.Module1.GetResourceBitmap(MethodInfo.GetCurrentMethod().DeclaringType.Name); } }
    }

    /// <summary>
    /// The fixed ComponentGuid identifies this component in saved definitions.
    /// </summary>
    public class GarlaViaShrubOptionCreate : GarlaViaComponent
    {
        public override System.Guid ComponentGuid { get { return new Guid("3477E271-E14B-46C8-8382-A5670A13573F"); } }
        protected override System.Drawing.Bitmap Icon { get { return Lands.Grasshopper.Module1.GetResourceBitmap(MethodInfo.GetCurrentMethod().DeclaringType.Name); } }
    }
}
