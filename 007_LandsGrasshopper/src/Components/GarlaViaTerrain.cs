using System;
using System.Reflection;

using Grasshopper.Kernel;
using Rhino.Geometry;

using Lands.Grasshopper.Types;

namespace Lands.Grasshopper.Components
{
    /// <summary>
    /// Splits a terrain into its boundary curve, level curves and option.
    /// </summary>
    public class GarlaViaTerrainComponents  : GarlaViaComponent
    {
        public override System.Guid ComponentGuid { get { return new Guid("0F766877-2010-4F39-B87A-1554C76F37AC"); } }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            GarlaViaTerrain lTerrain = null; Curve lBoundary = null;

            // Without a terrain on input 0, the method returns before any output is set.
            if (!GetDataLaObject<GarlaViaTerrain>(DA, 0, ref lTerrain)) return;

            lBoundary = lTerrain.BoundaryCurve();

            // A terrain may have no boundary; output 0 is then left empty while the level curves
            // and option are still set.
            if (lBoundary != null)
                SetDataCurve(DA, 0, lBoundary);

            // Level curves go out as a list on output 1.
            SetDataCurveList(DA, 1, lTerrain.LevelCurves());
            SetDataOption(DA, 2, lTerrain.Option());
        }

        protected override System.Drawing.Bitmap Icon { get { return Lands.Grasshopper.Module1.GetResourceBitmap(MethodInfo.GetCurrentMethod().DeclaringType.Name); } }
    }

    /// <summary>
    /// Bake component that creates terrains.
    /// </summary>
    public class GarlaViaTerrainCreate : GarlaViaBakeComponent
    {
        public override Guid ComponentGuid { get { return new Guid("8F280989-2D75-4DF0-870E-A3E9D1C287AE"); } }

        protected override System.Drawing.Bitmap Icon { get { return Lands.Grasshopper.Module1.GetResourceBitmap(MethodInfo.GetCurrentMethod().DeclaringType.Name); } }
    }
    
    /// <summary>
    /// Bake component for the terrain boundary; its ComponentGuid must stay fixed so saved
    /// definitions load.
    /// </summary>
    public class GarlaViaTerrainBoundary : GarlaViaBakeComponent
    {
        public override Guid ComponentGuid { get { return new Guid("7D99BAD3-2AB9-4240-9954-41309B58F1DB"); } }
        protected override System.Drawing.Bitmap Icon { get { return Lands.Grasshopper.Module1.GetResourceBitmap(MethodInfo.GetCurrentMethod().DeclaringType.Name); } }
    }

    /// <summary>
    /// Bake component for terrain division.
    /// </summary>
    public class GarlaViaTerrainDivide : GarlaViaBakeComponent
    {
        public override Guid ComponentGuid { get { return new Guid("5BE693B8-3200-463C-B176-83C7E8309AA0"); } }
        protected override System.Drawing.Bitmap Icon { get { return Lands.Grasshopper.Module1.GetResourceBitmap(MethodInfo.GetCurrentMethod().DeclaringType.Name); } }
    }

    /// <summary>
    /// Bake component for terrain cut-and-fill.
    /// </summary>
    public class GarlaViaTerrainCutAndFill : GarlaViaBakeComponent
    {
        public override Guid ComponentGuid { get { return new Guid("AC83296D-1964-4B9D-9822-BDDCEE1BDBE4"); } }
        protected override System.Drawing.Bitmap Icon { get { return Lands.Grasshopper.Module1.GetResourceBitmap(MethodInfo.GetCurrentMethod().DeclaringType.Name); } }
    }

  
}
