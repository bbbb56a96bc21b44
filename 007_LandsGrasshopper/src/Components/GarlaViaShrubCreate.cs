using System;
using System.Reflection;

using Grasshopper.Kernel;

namespace Lands.Grasshopper.Components
{
    /// <summary>
    /// Bake component for shrubs; the fixed ComponentGuid is how Grasshopper matches saved
    /// definitions to this class, so it must not change.
    /// </summary>
    public class GarlaViaShrubCreate : GarlaViaBakeComponent
    {
        public override System.Guid ComponentGuid { get { return new Guid("8F435C1D-8A69-424A-AA73-762BA1D4499F"); } }
        /// <summary>
        /// The icon is looked up by the declaring type's name, so renaming the class means renaming
        /// its bitmap resource too.
        /// </summary>
        protected override System.Drawing.Bitmap Icon { get { return Lands.Grasshopper.Module1.GetResourceBitmap(MethodInfo.GetCurrentMethod().DeclaringType.Name); } }
    }
}
