/*
 * Grasshopper components that create, inspect and edit a GarlaViaTerrain. GarlaViaTerrainCreate
 * builds a terrain from level points or level curves, and GarlaViaTerrainComponents splits one
 * into boundary curve, level curves and option. GarlaViaTerrainBoundary, GarlaViaTerrainDivide and
 * GarlaViaTerrainCutAndFill each take a terrain at input 0, call an editing method on
 * terrain.Copy() rather than on the received instance, and output that copy. Warnings are raised
 * through AddRuntimeMessage, and apart from an invalid new terrain the component still outputs its
 * result.
 */
using System;
using System.Linq;
using System.Reflection;

using Grasshopper.Kernel;
using Rhino.Geometry;

using Lands.Grasshopper.Parameters;
using Lands.Grasshopper.Types;
using System.Collections.Generic;

namespace Lands.Grasshopper.Components
{
    public class GarlaViaTerrainComponents  : GarlaViaComponent
    {
        public GarlaViaTerrainComponents() : base("GarlaViaTerrainComponents", "GarlaViaTerrainComponents", "GarlaViaTerrainComponents", "Lands.Grasshopper", "GarlaViaTerrain")
        {
        }

        protected override void RegisterInputParamsBasic(GH_InputParamManager pManager)
        {
            pManager.AddParameter(new GarlaViaTerrainParam(), "GarlaViaTerrain", "GarlaViaTerrain", "GarlaViaTerrain", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddCurveParameter("BoundaryCurve", "BoundaryCurve", "BoundaryCurve", GH_ParamAccess.item);
            pManager.AddCurveParameter("LevelCurves", "LevelCurves", "LevelCurves", GH_ParamAccess.list);
            pManager.AddParameter(new GarlaViaTerrainOptionParam(), "Option", "Option", "Option", GH_ParamAccess.item);
        }

        public override System.Guid ComponentGuid { get { return new Guid("0F766877-2010-4F39-B87A-1554C76F37AC"); } }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            GarlaViaTerrain lTerrain = null; Curve lBoundary = null;

            // A failed read ends the solve with none of the three outputs set.
            if (!GetDataLaObject<GarlaViaTerrain>(DA, 0, ref lTerrain)) return;

            // The boundary is fetched once and checked for null; when it is null, output 0 stays
            // empty while the level curves and option are still written.
            lBoundary = lTerrain.BoundaryCurve();

            if (lBoundary != null)
                SetDataCurve(DA, 0, lBoundary);

            SetDataCurveList(DA, 1, lTerrain.LevelCurves());
            SetDataOption(DA, 2, lTerrain.Option());
        }

        protected override System.Drawing.Bitmap Icon { get { return Lands.Grasshopper.Module1.GetResourceBitmap(MethodInfo.GetCurrentMethod().DeclaringType.Name); } }
    }

    public class GarlaViaTerrainCreate : GarlaViaBakeComponent
    {
        public GarlaViaTerrainCreate() : base("GarlaViaTerrainCreate", "GarlaViaTerrainCreate", "GarlaViaTerrainCreate", "Lands.Grasshopper", "GarlaViaTerrain")
        {
        }

        protected override void RegisterInputParamsBasic(GH_InputParamManager pManager)
        {
            // AddPointParameter returns the new index, 0 here, which is used directly to make the
            // point list optional; the curve list at index 1 is made optional the same way.
            pManager[pManager.AddPointParameter("LevelPoints", "LevelPoints", "LevelPoints", GH_ParamAccess.list)].Optional = true;
            pManager[pManager.AddCurveParameter("LevelCurves", "LevelCurves", "LevelCurves", GH_ParamAccess.list)].Optional = true;
            pManager.AddParameter(new GarlaViaTerrainOptionParam(), "Option", "Option", "Option", GH_ParamAccess.item);
            // Index 2 is the option just added; with all three inputs optional, the component runs
            // even with nothing connected.
            pManager[2].Optional = true;
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddParameter(new GarlaViaTerrainParam(), "GarlaViaTerrain", "GarlaViaTerrain", "GarlaViaTerrain", GH_ParamAccess.item);
        }

        // The terrain is made from the level points, or from the level curves when no point is given.
        protected override void SolveInstance(IGH_DataAccess DA)
        {
            List<Point3d> points = new List<Point3d>();
            List<Curve> curves = new List<Curve>();
            GarlaViaTerrainOption option = null;
            // The return values are ignored and the lists start empty, so their counts alone
            // decide the branch below.
            DA.GetDataList(0, points);
            DA.GetDataList(1, curves);
            // The option starts as null and the getter's result is ignored, so the terrain
            // constructor may receive null.
            GetDataOptionOpt(DA, 2, ref option);
            // For example, 4 points and 2 curves use the point constructor and the curves are
            // ignored, while 0 points and 2 curves use the curve constructor; with neither, the
            // curve constructor gets an empty list.
            GarlaViaTerrain terrain = points.Count > 0 ? new GarlaViaTerrain(points, option) : new GarlaViaTerrain(curves, option);
            // An invalid terrain is not output, so output 0 stays empty.
            if (!terrain.IsValid)
            {
                // The warning names the input that was used: index 0's nickname when points were
                // given, otherwise index 1's, the level curves.
                AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, String.Format("Failed to collect '{0}' parameter.", Params.Input[points.Count > 0 ? 0 : 1].NickName));
                return;
            }
            DA.SetData(0, terrain);
        }

        public override Guid ComponentGuid { get { return new Guid("8F280989-2D75-4DF0-870E-A3E9D1C287AE"); } }

        protected override System.Drawing.Bitmap Icon { get { return Lands.Grasshopper.Module1.GetResourceBitmap(MethodInfo.GetCurrentMethod().DeclaringType.Name); } }
    }
    
    /// <summary>
    /// Sets or clears the boundary curve on a copy of the input terrain.
    /// </summary>
    public class GarlaViaTerrainBoundary : GarlaViaBakeComponent
    {
        public GarlaViaTerrainBoundary() : base("GarlaViaTerrainBoundary", "GarlaViaTerrainBoundary", "GarlaViaTerrainBoundary", "Lands.Grasshopper", "GarlaViaTerrain")
        {
        }

        protected override void RegisterInputParamsBasic(GH_InputParamManager pManager)
        {
            pManager.AddParameter(new GarlaViaTerrainParam(), "GarlaViaTerrain", "GarlaViaTerrain", "GarlaViaTerrain", GH_ParamAccess.item);
            pManager[pManager.AddCurveParameter("BoundaryCurve", "BoundaryCurve", "BoundaryCurve", GH_ParamAccess.item)].Optional = true;
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddParameter(new GarlaViaTerrainParam(), "GarlaViaTerrain", "GarlaViaTerrain", "GarlaViaTerrain", GH_ParamAccess.item);
        }

        // Without a boundary curve the terrain's boundary is removed.
        protected override void SolveInstance(IGH_DataAccess DA)
        {
            GarlaViaTerrain terrain = null;
            Curve boundary = null;
            if (!GetDataLaObject(DA, 0, ref terrain)) return;
            terrain = terrain.Copy();
            // The boundary starts as null and the result of this read is not checked.
            DA.GetData(1, ref boundary);
            // A warning needs both a false result from SetBoundaryCurve and a non-null curve, so
            // clearing the boundary never warns; the terrain is output in either case.
            if (!terrain.SetBoundaryCurve(boundary) && boundary != null)
                AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, "Failed to collect 'BoundaryCurve' parameter.");
            DA.SetData(0, terrain);
        }

        public override Guid ComponentGuid { get { return new Guid("7D99BAD3-2AB9-4240-9954-41309B58F1DB"); } }
        protected override System.Drawing.Bitmap Icon { get { return Lands.Grasshopper.Module1.GetResourceBitmap(MethodInfo.GetCurrentMethod().DeclaringType.Name); } }
    }

    /// <summary>
    /// Removes divisions by index and adds new ones from division curves on a copied terrain, then
    /// outputs the terrain with its division curves and meshes.
    /// </summary>
    public class GarlaViaTerrainDivide : GarlaViaBakeComponent
    {
        public GarlaViaTerrainDivide() : base("GarlaViaTerrainDivide", "GarlaViaTerrainDivide", "GarlaViaTerrainDivide", "Lands.Grasshopper", "GarlaViaTerrain")
        {
        }

        protected override void RegisterInputParamsBasic(GH_InputParamManager pManager)
        {
            pManager.AddParameter(new GarlaViaTerrainParam(), "GarlaViaTerrain", "GarlaViaTerrain", "GarlaViaTerrain", GH_ParamAccess.item);
            // Both the curve list and the index list are optional; when both are empty neither
            // loop runs, and the terrain's current divisions are simply listed.
            pManager[pManager.AddCurveParameter("DivisionCurves", "DivisionCurves", "DivisionCurves", GH_ParamAccess.list)].Optional = true;
            pManager[pManager.AddIntegerParameter("RemoveDivisionAt", "RemoveDivisionAt", "RemoveDivisionAt", GH_ParamAccess.list)].Optional = true;
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddParameter(new GarlaViaTerrainParam(), "GarlaViaTerrain", "GarlaViaTerrain", "GarlaViaTerrain", GH_ParamAccess.item);
            pManager.AddCurveParameter("DivisionCurves", "DivisionCurves", "DivisionCurves", GH_ParamAccess.list);
            pManager.AddGeometryParameter("DivisionMeshes", "DivisionMeshes", "DivisionMeshes", GH_ParamAccess.list);
        }

        // Divisions are removed by index, highest first, before the new ones are added.
        protected override void SolveInstance(IGH_DataAccess DA)
        {
            GarlaViaTerrain terrain = null;
            List<Curve> curves = new List<Curve>();
            List<int> removed = new List<int>();
            if (!GetDataLaObject(DA, 0, ref terrain)) return;
            terrain = terrain.Copy();
            DA.GetDataList(1, curves);
            DA.GetDataList(2, removed);
            // Distinct makes a repeated index count once; for [3, 1, 3] the calls are
            // RemoveDivisionAt(3) then RemoveDivisionAt(1), and each one that returns false adds a
            // warning naming the RemoveDivisionAt input.
            foreach (int index in removed.Distinct().OrderByDescending(i => i))
                if (!terrain.RemoveDivisionAt(index))
                    AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, String.Format("Failed to collect '{0}' parameter.", Params.Input[2].NickName));
            // New divisions are added in input order after all removals, so the indices in input 2
            // refer to divisions the terrain had before this solve's curves were added.
            foreach (Curve curve in curves)
                if (!terrain.Divide(curve))
                    AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, "Failed to collect 'DivisionCurves' parameter.");
            // The terrain is output even when some removals or divisions failed, and the division
            // outputs are read from it after both loops.
            DA.SetData(0, terrain);
            SetDataCurveList(DA, 1, terrain.DivisionCurves());
            SetDataMeshList(DA, 2, terrain.DivisionMeshes());
        }

        public override Guid ComponentGuid { get { return new Guid("5BE693B8-3200-463C-B176-83C7E8309AA0"); } }
        protected override System.Drawing.Bitmap Icon { get { return Lands.Grasshopper.Module1.GetResourceBitmap(MethodInfo.GetCurrentMethod().DeclaringType.Name); } }
    }

    /// <summary>
    /// Adds cut and fill along a curve with a slope angle to a copied terrain.
    /// </summary>
    public class GarlaViaTerrainCutAndFill : GarlaViaBakeComponent
    {
        public GarlaViaTerrainCutAndFill() : base("GarlaViaTerrainCutAndFill", "GarlaViaTerrainCutAndFill", "GarlaViaTerrainCutAndFill", "Lands.Grasshopper", "GarlaViaTerrain")
        {
        }

        protected override void RegisterInputParamsBasic(GH_InputParamManager pManager)
        {
            pManager.AddParameter(new GarlaViaTerrainParam(), "GarlaViaTerrain", "GarlaViaTerrain", "GarlaViaTerrain", GH_ParamAccess.item);
            pManager.AddCurveParameter("Curve", "Curve", "Curve", GH_ParamAccess.item);
            pManager.AddNumberParameter("SlopeAngle", "SlopeAngle", "SlopeAngle", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddParameter(new GarlaViaTerrainParam(), "GarlaViaTerrain", "GarlaViaTerrain", "GarlaViaTerrain", GH_ParamAccess.item);
        }

        protected override unsafe void SolveInstance(IGH_DataAccess DA)
        {
            GarlaViaTerrain terrain = null;
            Curve curve = null;
            double slopeAngle = 0;
            // Short-circuit chain: each later input is read only when the earlier ones succeeded,
            // and any failure leaves output 0 empty.
            if (!GetDataLaObject(DA, 0, ref terrain) || !GetDataCurveClosed(DA, 1, ref curve) || !GetDataNumber(DA, 2, &slopeAngle)) return;
            terrain = terrain.Copy();
            // Nothing is checked after AddCutAndFill; the copy is output right away.
            terrain.AddCutAndFill(curve, slopeAngle);
            DA.SetData(0, terrain);
        }

        public override Guid ComponentGuid { get { return new Guid("AC83296D-1964-4B9D-9822-BDDCEE1BDBE4"); } }
        protected override System.Drawing.Bitmap Icon { get { return Lands.Grasshopper.Module1.GetResourceBitmap(MethodInfo.GetCurrentMethod().DeclaringType.Name); } }
    }

  
}
