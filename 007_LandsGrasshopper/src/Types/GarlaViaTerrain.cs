/*
 * Wraps a terrain held by the native engine and keeps only its id; each read and change is an LA_
 * call that gets the id's address through Call. The constructors build the terrain from points or
 * curves, keep the returned id and apply an option. Lists come from Each, which asks for a count
 * and then fetches each index. Meshes come back as ids that are looked up in the active Rhino
 * document, and Copy reads everything back and replays it onto a new engine terrain.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rhino;
using Rhino.Geometry;

namespace Lands.Grasshopper.Types
{
    /// <summary>
    /// A terrain of the engine, known by its id; its points, curves, meshes and settings are read
    /// and changed through 005's LA_* terrain functions.
    /// </summary>
    public unsafe partial class GarlaViaTerrain : GarlaViaObject
    {
        /// <summary>
        /// The only state kept here; two wrappers with the same id, as after LoadFrom, change the
        /// same engine terrain.
        /// </summary>
        private Guid mTerrainId;

        public GarlaViaTerrain()
        {
        }

        public GarlaViaTerrain(List<Point3d> points, GarlaViaTerrainOption option)
        {
            g array;
            ON_3dPoint onPoint;
            // The native array is filled, passed to LA_AddTerrain, then destroyed; only the id
            // outlives the call.
            Module1.PointArrayConstruct(&array);
            foreach (Point3d p in points)
            {
                // A copy is needed because ToOnPoint takes the point by ref, and a foreach
                // variable can't be passed by ref.
                Point3d point = p;
                Module1.PointArrayAppend(&array, Module1.ToOnPoint(&onPoint, ref point));
            }
            _GUID id = Module1.LA_AddTerrain(&array, true);
            Module1.PointArrayDestroy(&array);
            // The engine's _GUID bytes are read in place as a managed Guid.
            mTerrainId = *(Guid*)&id;
            SetOption(option);
        }

        public GarlaViaTerrain(List<Curve> curves, GarlaViaTerrainOption option)
        {
            h array;
            Module1.CurveArrayConstruct(&array);
            foreach (Curve c in curves)
            {
                Curve curve = c;
                ON_Curve* onCurve = Module1.ToOnCurve(ref curve);
                Module1.CurveArrayAppend(&array, &onCurve);
            }
            _GUID id = Module1.LA_AddTerrain(&array, true);
            Module1.CurveArrayDestroy(&array);
            mTerrainId = *(Guid*)&id;
            SetOption(option);
        }

        // Calls the engine with the address of the terrain's id.
        R Call<R>(Func<IntPtr, R> call)
        {
            // A local copy is used because a field's address can't be taken without pinning; the
            // pointer is good only for this call, so a lambda must not keep it.
            Guid id = mTerrainId;
            return call((IntPtr)(&id));
        }

        Curve ToCurve(ON_Curve* curve) => Module1.ToCurve(&curve);

        /// <summary>
        /// The count is asked for once, then at runs for 0 to count-1 inside one Call: a count of 3
        /// gives at(id, 0), at(id, 1), at(id, 2), and a count of 0 gives an empty list.
        /// </summary>
        List<R> Each<R>(Func<IntPtr, int> count, Func<IntPtr, int, R> at) => Call(id => Enumerable.Range(0, count(id)).Select(i => at(id, i)).ToList());

        /// <summary>
        /// Null when no document object has this id or its geometry is not a mesh.
        /// </summary>
        static Mesh DocumentMesh(_GUID id) => RhinoDoc.ActiveDoc.Objects.Find(*(Guid*)&id)?.Geometry as Mesh;

        public override bool IsValid => Call(id => Module1.LA_IsTerrain((_GUID*)id));
        public override bool IsObjectLoaded => IsValid;
        public override BoundingBox Boundingbox => Mesh()?.GetBoundingBox(true) ?? BoundingBox.Empty;

        // The option is applied through the setters; the smoothing and simplify passes are on when they are above 0.
        public void SetOption(GarlaViaTerrainOption option)
        {
            if (option == null)
                return;
            Call(id => Module1.LA_SetTerrainCellSize((_GUID*)id, option.cellXSize(), option.cellYSize()));
            Call(id => Module1.LA_SetTerrainGridRotation((_GUID*)id, option.gridRotation()));
            // The && sets the pass count only when the switch call returned true; a level of 0
            // turns smoothing off and then sets 0 passes.
            Call(id => Module1.LA_SetTerrainSmooth((_GUID*)id, option.smoothnessLevel() > 0) && Module1.LA_SetTerrainSmoothPasses((_GUID*)id, option.smoothnessLevel()));
            // The cast drops the fraction, so a tolerance of 2.7 is set as 2.
            Call(id => Module1.LA_SetTerrainSimplify((_GUID*)id, option.simplifyTolerance() > 0) && Module1.LA_SetTerrainSimplifyTolerance((_GUID*)id, (int)option.simplifyTolerance()));
            // The height is set only when the base is on and the switch call returned true; with
            // the base off, the height is not touched.
            Call(id => Module1.LA_SetTerrainBase((_GUID*)id, option.hasBase()) && (!option.hasBase() || Module1.LA_SetTerrainBaseHeight((_GUID*)id, option.baseHeight())));
            Call(id => Module1.LA_SetTerrainContourInterval((_GUID*)id, option.contourDistance()));
        }

        // The base height is read only with the base on.
        public new GarlaViaTerrainOption Option()
        {
            return Call(id =>
            {
                _GUID* t = (_GUID*)id;
                bool hasBase = Module1.LA_IsTerrainBaseOn(t);
                // Passes and tolerance read as 0 when their switch is off, which SetOption turns
                // back into off, so reading an option and applying it again keeps the switches.
                return new GarlaViaTerrainOption(Module1.LA_GetTerrainCellSizeX(t), Module1.LA_GetTerrainCellSizeY(t), Module1.LA_GetTerrainGridRotation(t),
                    Module1.LA_IsTerrainSmoothOn(t) ? Module1.LA_GetTerrainSmoothPasses(t) : 0, Module1.LA_IsTerrainSimplifyOn(t) ? Module1.LA_GetTerrainSimplifyTolerance(t) : 0,
                    hasBase, hasBase ? Module1.LA_GetTerrainBaseHeight(t) : 0, Module1.LA_GetTerrainContourInterval(t));
            });
        }

        // Without a curve the boundary is removed.
        public bool SetBoundaryCurve(Curve curve)
        {
            return Call(id => curve == null ? Module1.LA_TerrainRemoveBoundary((_GUID*)id) : Module1.LA_SetTerrainBoundary((_GUID*)id, Module1.ToOnCurve(ref curve)));
        }

        public Curve BoundaryCurve() => Call(id => ToCurve(Module1.LA_GetTerrainBoundary((_GUID*)id)));
        public List<Curve> LevelCurves() => Each(id => Module1.LA_GetTerrainLevelCurveCount((_GUID*)id), (id, i) => ToCurve(Module1.LA_GetTerrainLevelCurveAt((_GUID*)id, i)));

        public List<Point3d> LevelPoints()
        {
            g array;
            Guid id = mTerrainId;
            // The points are converted before the native array is destroyed; here the id's address
            // is taken without Call.
            Point3d[] points = Module1.ToPoint3dArray(Module1.LA_GetTerrainLevelPoints(&array, (_GUID*)&id));
            Module1.PointArrayDestroy(&array);
            return points.ToList();
        }

        public Mesh Mesh() => Call(id => DocumentMesh(Module1.LA_GetTerrainMesh((_GUID*)id)));
        public Mesh BaseMesh() => Call(id => DocumentMesh(Module1.LA_GetTerrainBaseMesh((_GUID*)id)));

        public bool Divide(Curve curve) => Call(id => Module1.LA_TerrainDivide((_GUID*)id, Module1.ToOnCurve(ref curve)));
        public bool RemoveDivisionAt(int index) => Call(id => Module1.LA_TerrainRemoveDivisionAt((_GUID*)id, index));
        /// <summary>
        /// Division curves and meshes use the same count, so index i of both lists is one division
        /// as long as the terrain is unchanged between the calls.
        /// </summary>
        public List<Curve> DivisionCurves() => Each(id => Module1.LA_GetTerrainDivisionCount((_GUID*)id), (id, i) => ToCurve(Module1.LA_GetTerrainDivisionCurveAt((_GUID*)id, i)));
        public List<Mesh> DivisionMeshes() => Each(id => Module1.LA_GetTerrainDivisionCount((_GUID*)id), (id, i) => DocumentMesh(Module1.LA_GetTerrainDivisionMeshAt((_GUID*)id, i)));

        public bool AddCutAndFill(Curve curve, double slopeAngle) => Call(id => Module1.LA_TerrainAddCutAndFill((_GUID*)id, Module1.ToOnCurve(ref curve), slopeAngle, true));
        public bool AddPath(Curve curve, double pathWidth, double slopeAngle) => Call(id => Module1.LA_TerrainAddPath((_GUID*)id, Module1.ToOnCurve(ref curve), pathWidth, slopeAngle, true));
        public bool AddHole(Curve curve) => Call(id => Module1.LA_TerrainAddHole((_GUID*)id, Module1.ToOnCurve(ref curve), true));
        public bool RemoveEarthmovingAt(int index) => Call(id => Module1.LA_TerrainRemoveEarthmovingAt((_GUID*)id, index));

        /// <summary>
        /// Shared by the four earthmoving lists, whose entries line up by index: curve i, type i,
        /// width i and slope i describe one earthmoving.
        /// </summary>
        Func<IntPtr, int> EarthmovingCount => id => Module1.LA_GetTerrainEarthmovingCount((_GUID*)id);
        public List<Curve> EarthmovingCurves() => Each(EarthmovingCount, (id, i) => ToCurve(Module1.LA_GetTerrainEarthmovingCurveAt((_GUID*)id, i)));
        public List<int> EarthmovingTypes() => Each(EarthmovingCount, (id, i) => (int)Module1.LA_GetTerrainEarthmovingAt((_GUID*)id, i));
        public List<double> PathWidths() => Each(EarthmovingCount, (id, i) => Module1.LA_GetTerrainPathWidthAt((_GUID*)id, i));
        public List<double> SlopeAngles() => Each(EarthmovingCount, (id, i) => Module1.LA_GetTerrainSlopeAngleAt((_GUID*)id, i));

        // A new terrain of the engine with this one's level points (or level curves), option, boundary,
        // divisions and earthmovings, so that a component changes its copy and leaves its input as it came.
        public GarlaViaTerrain Copy()
        {
            List<Point3d> points = LevelPoints();
            // Level points are preferred, and level curves are used only when there are no points;
            // the new terrain's constructor applies this terrain's Option().
            GarlaViaTerrain copy = points.Count > 0 ? new GarlaViaTerrain(points, Option()) : new GarlaViaTerrain(LevelCurves(), Option());
            copy.SetBoundaryCurve(BoundaryCurve());
            DivisionCurves().ForEach(c => copy.Divide(c));
            List<Curve> curves = EarthmovingCurves();
            List<int> types = EarthmovingTypes();
            List<double> widths = PathWidths(), slopes = SlopeAngles();
            // Earthmovings are replayed by type. For example, types [Path, Hole] give
            // AddPath(curves[0], widths[0], slopes[0]) and then AddHole(curves[1]); any other type
            // becomes cut-and-fill with its slope.
            for (int i = 0; i < curves.Count; i++)
                if (types[i] == (int)LA.EarthMoving.Path)
                    copy.AddPath(curves[i], widths[i], slopes[i]);
                else if (types[i] == (int)LA.EarthMoving.Hole)
                    copy.AddHole(curves[i]);
                else
                    copy.AddCutAndFill(curves[i], slopes[i]);
            return copy;
        }

        protected override void LoadFrom(GarlaViaObject source)
        {
            // Only the id is taken, so this wrapper and the source then act on one engine terrain;
            // base.LoadFrom is not called here.
            mTerrainId = ((GarlaViaTerrain)source).mTerrainId;
        }

        // A bake puts the terrain's meshes into the document.
        protected override List<GeometryBase> BakeShapes() => new GeometryBase[] { Mesh(), BaseMesh() }.Where(m => m != null).ToList();
    }
}
