using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Lands.Grasshopper.Types;
using Lands.Support;
using Rhino.Geometry;
using System;
using System.Drawing;

namespace Lands.Grasshopper.Components
{
    public class GarlaViaTerrainOptionCreate:GarlaViaComponent
    {
        /// <summary>
        /// The GUID is how Grasshopper matches a saved definition to this component, so it must
        /// never change once files have been saved with it.
        /// </summary>
        public override Guid ComponentGuid { get { return new Guid("{835D349D-5E94-458C-B39B-54685318FEC7}"); } }
        /// <summary>
        /// The icon is looked up by resource name, so renaming the resource breaks the icon but not
        /// the component.
        /// </summary>
        protected override Bitmap Icon { get { return Module1.GetResourceBitmap("GarlaViaTerrainOptionCreate"); } }
    }

    public class GarlaViaTerrainOptionComponents : GarlaViaComponent
    {
        public override Guid ComponentGuid { get { return new Guid("{7396970F-14D9-45BE-B616-7630ABE26FD4}"); } }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            GarlaViaTerrainOption goo = null;
            // When no option can be read the method returns before setting any output, so every
            // output stays empty for this solve.
            if (!GetDataOption<GarlaViaTerrainOption>(DA, 0, ref goo)) return;

            SetDataNumber(DA, 0, goo.cellXSize());
            SetDataNumber(DA, 1, goo.cellYSize());
            SetDataNumber(DA, 2, goo.gridRotation());
            SetDataInteger(DA, 3, goo.smoothnessLevel());
            SetDataNumber(DA, 4, goo.simplifyTolerance());
            // Output 5 is only set when the option has a base; otherwise it stays empty rather
            // than carrying a meaningless height.
            if (goo.hasBase())
            {
                SetDataNumber(DA, 5, goo.baseHeight());
            }
            // Output index 6 stays fixed even when output 5 is skipped, so downstream wires keep
            // their meaning.
            SetDataNumber(DA, 6, goo.contourDistance());
        }

        protected override Bitmap Icon { get { return Module1.GetResourceBitmap("GarlaViaTerrainOptionComponents"); } }
    }

    /// <summary>
    /// Derives from GarlaViaBakeComponent rather than GarlaViaComponent, unlike the option components in
    /// this file.
    /// </summary>
    public class GarlaViaTerrainPath : GarlaViaBakeComponent
    {
        public override Guid ComponentGuid { get { return new Guid("{120F8E93-CD64-4F55-A943-E86B364DDB64}"); } }
        protected override Bitmap Icon { get { return Module1.GetResourceBitmap("GarlaViaTerrainPath"); } }
    }

    public class GarlaViaTerrainHole:GarlaViaBakeComponent
    {
        public override Guid ComponentGuid { get { return new Guid("{CCBC68FE-E3C2-409B-85ED-59D893EC86F8}"); } }
        protected override Bitmap Icon { get { return Module1.GetResourceBitmap("GarlaViaTerrainHole"); } }
    }

    public class GarlaViaTerrainExplode : GarlaViaBakeComponent
    {
        public override Guid ComponentGuid { get { return new Guid("{5EEC5986-24F2-4EE2-9157-8ECE6D8F267D}"); } }
        protected override Bitmap Icon { get { return Module1.GetResourceBitmap("GarlaViaTerrainExplode"); } }
    }

    public class GarlaViaTerrainEarthMoving : GarlaViaComponent
    {
        public override Guid ComponentGuid { get { return new Guid("{FB0326B0-8EA0-4B9B-ACA9-082A830F56FF}"); } }
        protected override Bitmap Icon { get { return Module1.GetResourceBitmap("GarlaViaTerrainEarthMoving"); } }
    }
}
