/*
 * Grasshopper components for terrain work: one pair packs seven settings into a
 * GarlaViaTerrainOption and unpacks it again, and the rest take a GarlaViaTerrain and either
 * change it (add a path, add a hole, remove earthmoving operations) or split it into meshes,
 * points and earthmoving lists. Each SolveInstance reads its inputs through base-class helpers and
 * returns before setting any output when a required read fails. The editing components call Copy()
 * on the incoming terrain and apply the change to that result. The paired option components use
 * matching input and output indices, so values round-trip by position.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Lands.Grasshopper.Parameters;
using Lands.Grasshopper.Types;
using Rhino.Geometry;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

namespace Lands.Grasshopper.Components
{
    /// <summary>
    /// Builds a GarlaViaTerrainOption from seven inputs whose order matches the output order of
    /// GarlaViaTerrainOptionComponents.
    /// </summary>
    public class GarlaViaTerrainOptionCreate:GarlaViaComponent
    {
        public GarlaViaTerrainOptionCreate() : base("GarlaViaTerrainOptionCreate", "GarlaViaTerrainOptionCreate", "GarlaViaTerrainOptionCreate", "Lands.Grasshopper", "GarlaViaTerrainOption")
        {
        }

        protected override void RegisterInputParamsBasic(GH_InputParamManager pManager)
        {
            // Registration order fixes the indices 0–6 that SolveInstance reads, so inserting a
            // parameter here shifts every later index there.
            pManager.AddNumberParameter("cellXSize", "cellXSize", "cellXSize", GH_ParamAccess.item);
            pManager.AddNumberParameter("cellYSize", "cellYSize", "cellYSize", GH_ParamAccess.item);
            pManager.AddNumberParameter("gridRotation", "gridRotation", "gridRotation", GH_ParamAccess.item);
            pManager.AddIntegerParameter("smoothnessLevel", "smoothnessLevel", "smoothnessLevel", GH_ParamAccess.item);
            pManager.AddNumberParameter("simplifyTolerance", "simplifyTolerance", "simplifyTolerance", GH_ParamAccess.item);
            // Only baseHeight is optional, so leaving it unconnected turns the base off rather
            // than blocking the solve.
            pManager[pManager.AddNumberParameter("baseHeight", "baseHeight", "baseHeight", GH_ParamAccess.item)].Optional = true;
            pManager.AddNumberParameter("contourDistance", "contourDistance", "contourDistance", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddParameter(new GarlaViaTerrainOptionParam(), "GarlaViaTerrainOption", "GarlaViaTerrainOption", "GarlaViaTerrainOption", GH_ParamAccess.item);
        }

        /// <summary>
        /// Marked unsafe because the helpers write through pointers to locals. Those locals are on
        /// the stack, so their addresses stay put without a fixed block.
        /// </summary>
        protected override unsafe void SolveInstance(IGH_DataAccess DA)
        {
            // Inputs follow the outputs of the twin component; the option is made only when every required one was read.
            bool read = true;
            double cellXSize = 0;
            // Using &= rather than && still runs every later read after a failure, and read ends
            // false if any required read returned false.
            read &= GetDataNumber(DA, 0, &cellXSize);
            double cellYSize = 0;
            read &= GetDataNumber(DA, 1, &cellYSize);
            double gridRotation = 0;
            read &= GetDataNumber(DA, 2, &gridRotation);
            int smoothnessLevel = 0;
            // Bounds of int.MinValue and int.MaxValue leave smoothnessLevel unconstrained.
            read &= GetDataInteger(DA, 3, int.MinValue, int.MaxValue, &smoothnessLevel);
            double simplifyTolerance = 0;
            read &= GetDataNumber(DA, 4, &simplifyTolerance);
            // When no base height is given, zero goes into the option and hasBase is false.
            double baseHeight = 0;
            // The base is on only when a base height is given.
            bool hasBase = DA.GetData(5, ref baseHeight);
            double contourDistance = 0;
            read &= GetDataNumber(DA, 6, &contourDistance);
            // Returning here leaves the output empty for this solve.
            if (!read) return;
            DA.SetData(0, new GarlaViaTerrainOption(cellXSize, cellYSize, gridRotation, smoothnessLevel, simplifyTolerance, hasBase, baseHeight, contourDistance));
        }

        /// <summary>
        /// Grasshopper matches saved definitions to this component by this fixed GUID, so it must
        /// stay unchanged and unique.
        /// </summary>
        public override Guid ComponentGuid { get { return new Guid("{835D349D-5E94-458C-B39B-54685318FEC7}"); } }
        protected override Bitmap Icon { get { return Module1.GetResourceBitmap("GarlaViaTerrainOptionCreate"); } }
    }

    /// <summary>
    /// Unpacks a GarlaViaTerrainOption into the seven values, in the order
    /// GarlaViaTerrainOptionCreate reads them.
    /// </summary>
    public class GarlaViaTerrainOptionComponents : GarlaViaComponent
    {
        public GarlaViaTerrainOptionComponents() : base("GarlaViaTerrainOptionComponents", "GarlaViaTerrainOptionComponents", "GarlaViaTerrainOptionComponents", "Lands.Grasshopper", "GarlaViaTerrainOption")
        {
        }

        protected override void RegisterInputParamsBasic(GH_InputParamManager pManager)
        {
            pManager.AddParameter(new GarlaViaTerrainOptionParam(), "GarlaViaTerrainOption", "GarlaViaTerrainOption", "GarlaViaTerrainOption", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddNumberParameter("cellXSize", "cellXSize", "cellXSize", GH_ParamAccess.item);
            pManager.AddNumberParameter("cellYSize", "cellYSize", "cellYSize", GH_ParamAccess.item);
            pManager.AddNumberParameter("gridRotation", "gridRotation", "gridRotation", GH_ParamAccess.item);
            pManager.AddIntegerParameter("smoothnessLevel", "smoothnessLevel", "smoothnessLevel", GH_ParamAccess.item);
            pManager.AddNumberParameter("simplifyTolerance", "simplifyTolerance", "simplifyTolerance", GH_ParamAccess.item);
            pManager.AddNumberParameter("baseHeight", "baseHeight", "baseHeight", GH_ParamAccess.item);
            pManager.AddNumberParameter("contourDistance", "contourDistance", "contourDistance", GH_ParamAccess.item);
        }

        public override Guid ComponentGuid { get { return new Guid("{7396970F-14D9-45BE-B616-7630ABE26FD4}"); } }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            GarlaViaTerrainOption goo = null;
            // If no option can be read, nothing is output.
            if (!GetDataOption<GarlaViaTerrainOption>(DA, 0, ref goo)) return;

            SetDataNumber(DA, 0, goo.cellXSize());
            SetDataNumber(DA, 1, goo.cellYSize());
            SetDataNumber(DA, 2, goo.gridRotation());
            SetDataInteger(DA, 3, goo.smoothnessLevel());
            SetDataNumber(DA, 4, goo.simplifyTolerance());
            // baseHeight is output only for an option with a base. Otherwise output 5 stays empty,
            // and feeding it back into GarlaViaTerrainOptionCreate gives hasBase false again.
            if (goo.hasBase())
            {
                SetDataNumber(DA, 5, goo.baseHeight());
            }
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
        public GarlaViaTerrainPath() : base("GarlaViaTerrainPath", "GarlaViaTerrainPath", "GarlaViaTerrainPath", "Lands.Grasshopper", "GarlaViaTerrain")
        {
        }

        protected override void RegisterInputParamsBasic(GH_InputParamManager pManager)
        {
            pManager.AddParameter(new GarlaViaTerrainParam(), "GarlaViaTerrain", "GarlaViaTerrain", "GarlaViaTerrain", GH_ParamAccess.item);
            pManager.AddCurveParameter("Curve", "Curve", "Curve", GH_ParamAccess.item);
            pManager.AddNumberParameter("PathWidth", "PathWidth", "PathWidth", GH_ParamAccess.item);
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
            double pathWidth = 0, slopeAngle = 0;
            // The || chain stops at the first failed read and skips the solve. The width must pass
            // GetDataNumberPositive, while SlopeAngle accepts any number that reads.
            if (!GetDataLaObject(DA, 0, ref terrain) || !GetDataCurve(DA, 1, ref curve) || !GetDataNumberPositive(DA, 2, &pathWidth) || !GetDataNumber(DA, 3, &slopeAngle)) return;
            // AddPath is applied to the Copy() result rather than to the object that came in on
            // the input wire.
            terrain = terrain.Copy();
            terrain.AddPath(curve, pathWidth, slopeAngle);
            DA.SetData(0, terrain);
        }

        public override Guid ComponentGuid { get { return new Guid("{120F8E93-CD64-4F55-A943-E86B364DDB64}"); } }
        protected override Bitmap Icon { get { return Module1.GetResourceBitmap("GarlaViaTerrainPath"); } }
    }

    public class GarlaViaTerrainHole:GarlaViaBakeComponent
    {
        public GarlaViaTerrainHole() : base("GarlaViaTerrainHole", "GarlaViaTerrainHole", "GarlaViaTerrainHole", "Lands.Grasshopper", "GarlaViaTerrain")
        {
        }

        protected override void RegisterInputParamsBasic(GH_InputParamManager pManager)
        {
            pManager.AddParameter(new GarlaViaTerrainParam(), "GarlaViaTerrain", "GarlaViaTerrain", "GarlaViaTerrain", GH_ParamAccess.item);
            pManager.AddCurveParameter("Curve", "Curve", "Curve", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddParameter(new GarlaViaTerrainParam(), "GarlaViaTerrain", "GarlaViaTerrain", "GarlaViaTerrain", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            GarlaViaTerrain terrain = null;
            Curve curve = null;
            // Unlike the path component, the curve goes through GetDataCurveClosed, and no width
            // or slope is taken.
            if (!GetDataLaObject(DA, 0, ref terrain) || !GetDataCurveClosed(DA, 1, ref curve)) return;
            // As in GarlaViaTerrainPath, AddHole runs on the Copy() result, not on the input
            // object.
            terrain = terrain.Copy();
            terrain.AddHole(curve);
            DA.SetData(0, terrain);
        }

        public override Guid ComponentGuid { get { return new Guid("{CCBC68FE-E3C2-409B-85ED-59D893EC86F8}"); } }
        protected override Bitmap Icon { get { return Module1.GetResourceBitmap("GarlaViaTerrainHole"); } }
    }

    public class GarlaViaTerrainExplode : GarlaViaBakeComponent
    {
        public GarlaViaTerrainExplode() : base("GarlaViaTerrainExplode", "GarlaViaTerrainExplode", "GarlaViaTerrainExplode", "Lands.Grasshopper", "GarlaViaTerrain")
        {
        }

        protected override void RegisterInputParamsBasic(GH_InputParamManager pManager)
        {
            pManager.AddParameter(new GarlaViaTerrainParam(), "GarlaViaTerrain", "GarlaViaTerrain", "GarlaViaTerrain", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            // Mesh and BaseMesh are single items, while DivisionMeshes and LevelPoints are lists.
            pManager.AddGeometryParameter("Mesh", "Mesh", "Mesh", GH_ParamAccess.item);
            pManager.AddGeometryParameter("BaseMesh", "BaseMesh", "BaseMesh", GH_ParamAccess.item);
            pManager.AddGeometryParameter("DivisionMeshes", "DivisionMeshes", "DivisionMeshes", GH_ParamAccess.list);
            pManager.AddPointParameter("LevelPoints", "LevelPoints", "LevelPoints", GH_ParamAccess.list);
        }

        // A terrain without a base leaves its base mesh empty.
        protected override void SolveInstance(IGH_DataAccess DA)
        {
            GarlaViaTerrain terrain = null;
            // Nothing is changed here, so unlike the editing components the terrain is not copied.
            if (!GetDataLaObject(DA, 0, ref terrain)) return;
            SetDataMesh(DA, 0, terrain.Mesh());
            Mesh baseMesh = terrain.BaseMesh();
            // Output 1 is set only when BaseMesh returns a mesh.
            if (baseMesh != null)
                SetDataMesh(DA, 1, baseMesh);
            SetDataMeshList(DA, 2, terrain.DivisionMeshes());
            SetDataPointList(DA, 3, terrain.LevelPoints());
        }

        public override Guid ComponentGuid { get { return new Guid("{5EEC5986-24F2-4EE2-9157-8ECE6D8F267D}"); } }
        protected override Bitmap Icon { get { return Module1.GetResourceBitmap("GarlaViaTerrainExplode"); } }
    }

    public class GarlaViaTerrainEarthMoving : GarlaViaComponent
    {
        public GarlaViaTerrainEarthMoving() : base("GarlaViaTerrainEarthMoving", "GarlaViaTerrainEarthMoving", "GarlaViaTerrainEarthMoving", "Lands.Grasshopper", "GarlaViaTerrain")
        {
        }

        protected override void RegisterInputParamsBasic(GH_InputParamManager pManager)
        {
            pManager.AddParameter(new GarlaViaTerrainParam(), "GarlaViaTerrain", "GarlaViaTerrain", "GarlaViaTerrain", GH_ParamAccess.item);
            // Optional list: when unconnected, the list of indices stays empty and no operation is
            // removed.
            pManager[pManager.AddIntegerParameter("RemoveEarthmovingAt", "RemoveEarthmovingAt", "RemoveEarthmovingAt", GH_ParamAccess.list)].Optional = true;
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddParameter(new GarlaViaTerrainParam(), "GarlaViaTerrain", "GarlaViaTerrain", "GarlaViaTerrain", GH_ParamAccess.item);
            // These four lists are read from the terrain after the removals, not from the input
            // terrain.
            pManager.AddCurveParameter("EarthmovingCurves", "EarthmovingCurves", "EarthmovingCurves", GH_ParamAccess.list);
            pManager.AddIntegerParameter("EarthmovingTypes", "EarthmovingTypes", "EarthmovingTypes", GH_ParamAccess.list);
            pManager.AddNumberParameter("PathWidths", "PathWidths", "PathWidths", GH_ParamAccess.list);
            pManager.AddNumberParameter("SlopeAngles", "SlopeAngles", "SlopeAngles", GH_ParamAccess.list);
        }

        // Earthmoving operations are removed by index, highest first; those left go out in order.
        protected override void SolveInstance(IGH_DataAccess DA)
        {
            GarlaViaTerrain terrain = null;
            List<int> removed = new List<int>();
            if (!GetDataLaObject(DA, 0, ref terrain)) return;
            // Removals are applied to the Copy() result, so the terrain on the input wire is not
            // the object edited.
            terrain = terrain.Copy();
            // The return value is ignored because the input is optional, and an empty list simply
            // skips the loop.
            DA.GetDataList(1, removed);
            // Duplicates are dropped first, so an input of {1, 3, 1} removes 3 and then 1, each
            // once. If a removal shifts the items above it down, going highest first keeps each
            // lower index pointing at the item it named.
            foreach (int index in removed.Distinct().OrderByDescending(i => i))
                if (!terrain.RemoveEarthmovingAt(index))
                    AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, String.Format("Failed to collect '{0}' parameter.", Params.Input[1].NickName));
            // Every output comes from the same edited copy, after all removals.
            DA.SetData(0, terrain);
            SetDataCurveList(DA, 1, terrain.EarthmovingCurves());
            DA.SetDataList(2, terrain.EarthmovingTypes());
            SetDataNumberList(DA, 3, terrain.PathWidths());
            SetDataNumberList(DA, 4, terrain.SlopeAngles());
        }

        public override Guid ComponentGuid { get { return new Guid("{FB0326B0-8EA0-4B9B-ACA9-082A830F56FF}"); } }
        protected override Bitmap Icon { get { return Module1.GetResourceBitmap("GarlaViaTerrainEarthMoving"); } }
    }
}
