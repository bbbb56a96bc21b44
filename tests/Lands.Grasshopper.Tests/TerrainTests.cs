/*
 * Tests the terrain components by building chains in one Grasshopper document: a create component,
 * then components that each take the terrain from the one before and change it or read it. Add
 * wires components and sets inputs by name. Solve runs a full solution and fails on any error
 * message, and Out and Terrain read the results. Face counts are the main check: the five Points
 * span a 20 × 20 plan, and the counts below match 1 × 1 cells with one face each when no option is
 * wired, so the whole mesh has 400 faces and an area of a × b units has a × b faces.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Lands.Grasshopper.Components;
using Lands.Grasshopper.Types;
using Rhino;
using Rhino.Geometry;
using Xunit;

namespace Lands.Grasshopper.Tests
{
    public class TerrainTests
    {
        readonly GH_Document mDoc = new GH_Document();

        /// <summary>
        /// Four corners of the 20 × 20 square at heights 0, 2, 5 and 3, and a peak of 8 at its
        /// centre.
        /// </summary>
        static readonly Point3d[] Points = { new Point3d(0, 0, 0), new Point3d(20, 0, 2), new Point3d(20, 20, 5), new Point3d(0, 20, 3), new Point3d(10, 10, 8) };

        /// <summary>
        /// The first point is repeated at the end, so the polyline is closed.
        /// </summary>
        static PolylineCurve Square(double x0, double y0, double x1, double y1, double z = 0) => new PolylineCurve(new[] { new Point3d(x0, y0, z), new Point3d(x1, y0, z), new Point3d(x1, y1, z), new Point3d(x0, y1, z), new Point3d(x0, y0, z) });

        static void Set(IGH_Param p, params object[] values) => p.GetType().GetMethod("SetPersistentData").Invoke(p, new object[] { values });

        static IGH_Param In(GH_Component c, string name) => c.Params.Input.First(p => p.Name == name);

        /// <summary>
        /// Reads one output by name, with all branches flattened and nulls dropped.
        /// </summary>
        static List<IGH_Goo> Out(GH_Component c, string name) => c.Params.Output.First(p => p.Name == name).VolatileData.AllData(true).Where(g => g != null).ToList();

        static GarlaViaTerrain Terrain(GH_Component c) => (GarlaViaTerrain)Out(c, "GarlaViaTerrain").Single();

        // Adds the component, sets its inputs by name and wires its terrain input to the one before.
        T Add<T>(GH_Component from, params object[] values) where T : GH_Component, new()
        {
            T c = new T();
            mDoc.AddObject(c, false);
            if (from != null)
                In(c, "GarlaViaTerrain").AddSource(from.Params.Output[0]);
            for (int i = 0; i < values.Length; i += 2)
                Set(In(c, (string)values[i]), values[i + 1] as object[] ?? new[] { values[i + 1] });
            return c;
        }

        GH_Component Solve(GH_Component last)
        {
            // NewSolution(true) expires and solves every object in the document, not just the
            // chain ending at last, and the error check covers every component too.
            mDoc.NewSolution(true);
            Assert.Empty(mDoc.Objects.OfType<GH_Component>().SelectMany(c => c.RuntimeMessages(GH_RuntimeMessageLevel.Error)));
            return last;
        }

        static int Faces(Mesh m) => m.Faces.Count;

        [Fact]
        public void CreateBakesTheTerrainMeshBuiltFromItsPoints()
        {
            // 400 faces is the full 20 × 20 plan, and the highest vertex is the centre point's 8,
            // compared to six decimals.
            GarlaViaTerrainCreate create = (GarlaViaTerrainCreate)Solve(Add<GarlaViaTerrainCreate>(null, "LevelPoints", Points.Cast<object>().ToArray()));
            GarlaViaTerrain terrain = Terrain(create);
            Assert.Equal(400, Faces(terrain.Mesh()));
            Assert.Equal(8, terrain.Mesh().Vertices.Max(v => v.Z), 6);
            List<Guid> ids = new List<Guid>();
            // Baking goes into whichever document is active; the baked box repeats the 20 × 20
            // plan and the 0 to 8 height range.
            create.BakeGeometry(RhinoDoc.ActiveDoc, ids);
            BoundingBox box = RhinoDoc.ActiveDoc.Objects.Find(ids.Single()).Geometry.GetBoundingBox(true);
            Assert.Equal(new[] { 0.0, 0, 0, 20, 20, 8 }, new[] { box.Min.X, box.Min.Y, box.Min.Z, box.Max.X, box.Max.Y, box.Max.Z }.Select(v => Math.Round(v, 6)));
        }

        [Fact]
        public void CreateWithoutPointsOrCurvesWarnsAndGivesNothing()
        {
            GH_Component create = Solve(Add<GarlaViaTerrainCreate>(null));
            Assert.Empty(Out(create, "GarlaViaTerrain"));
            // With no input the output is empty and exactly one warning is raised, which Solve
            // does not count as an error.
            Assert.Single(create.RuntimeMessages(GH_RuntimeMessageLevel.Warning));
        }

        [Fact]
        public void BoundaryCutsTheMeshAndIsRemovedWithoutACurve()
        {
            GH_Component create = Add<GarlaViaTerrainCreate>(null, "LevelPoints", Points.Cast<object>().ToArray());
            // The boundary is a 10 × 10 square, so the cut mesh keeps 100 of the 400 faces.
            GH_Component boundary = Add<GarlaViaTerrainBoundary>(create, "BoundaryCurve", Square(5, 5, 15, 15));
            GH_Component split = Add<GarlaViaTerrainComponents>(boundary);
            Solve(split);
            Assert.IsType<PolylineCurve>(((GH_Curve)Out(split, "BoundaryCurve").Single()).Value);
            Assert.Equal(100, Faces(Terrain(boundary).Mesh()));
            // A boundary component with no curve, fed by the first one, drops the boundary: the
            // split then shows no BoundaryCurve and the mesh is back to 400 faces.
            GH_Component removal = Add<GarlaViaTerrainBoundary>(boundary);
            // The split's only source is replaced rather than joined by a second one.
            In(split, "GarlaViaTerrain").RemoveAllSources();
            In(split, "GarlaViaTerrain").AddSource(removal.Params.Output[0]);
            Solve(split);
            Assert.Empty(Out(split, "BoundaryCurve"));
            Assert.Equal(400, Faces(Terrain(removal).Mesh()));
        }

        [Fact]
        public void DivideAddsDivisionMeshesAndRemovesThemByIndex()
        {
            GH_Component create = Add<GarlaViaTerrainCreate>(null, "LevelPoints", Points.Cast<object>().ToArray());
            // The two curves cover 10 × 10 and 10 × 5, giving division meshes of 100 and 50 faces.
            GH_Component divide = Add<GarlaViaTerrainDivide>(create, "DivisionCurves", new object[] { Square(0, 0, 10, 10), Square(10, 10, 20, 15) });
            // Index 0 removes the first division; 5 is past the end, so it only raises the one
            // warning checked below.
            GH_Component remove = Add<GarlaViaTerrainDivide>(divide, "RemoveDivisionAt", new object[] { 0, 5 });
            Solve(remove);
            Assert.Equal(new[] { 100, 50 }, Out(divide, "DivisionMeshes").Select(g => Faces(((GH_Mesh)g).Value)));
            Assert.Equal(50, Faces(((GH_Mesh)Out(remove, "DivisionMeshes").Single()).Value));
            Assert.Single(Out(remove, "DivisionCurves"));
            Assert.Single(remove.RuntimeMessages(GH_RuntimeMessageLevel.Warning));
        }

        // Heights of the terrain's mesh at the given plan positions.
        static double[] Heights(GarlaViaTerrain terrain, params Point3d[] at) => at.Select(p => terrain.Mesh().Vertices.First(v => Math.Abs(v.X - p.X) < 1e-6 && Math.Abs(v.Y - p.Y) < 1e-6).Z).Select(z => Math.Round(z, 6)).ToArray();

        [Fact]
        public void CutAndFillLevelsInsideItsCurveAndSlopesOutside()
        {
            GH_Component create = Add<GarlaViaTerrainCreate>(null, "LevelPoints", Points.Cast<object>().ToArray());
            // A square at height 1 over 4 to 8; a slope angle of π/4 is a rise of 1 per unit.
            GH_Component cut = Add<GarlaViaTerrainCutAndFill>(create, "Curve", Square(4, 4, 8, 8, 1), "SlopeAngle", Math.PI / 4);
            Solve(cut);
            // (5, 5) and (7, 6) lie inside and are levelled to 1; (9, 6) is one unit outside x =
            // 8, and its 2 matches a rise of tan(π/4) × 1 over that unit.
            Assert.Equal(new[] { 1.0, 1.0, 2.0 }, Heights(Terrain(cut), new Point3d(5, 5, 0), new Point3d(7, 6, 0), new Point3d(9, 6, 0)));
        }

        [Fact]
        public void PathLevelsItsWidthAlongItsCurve()
        {
            GH_Component create = Add<GarlaViaTerrainCreate>(null, "LevelPoints", Points.Cast<object>().ToArray());
            // A path 2 wide along y = 10 at height 3.
            GH_Component path = Add<GarlaViaTerrainPath>(create, "Curve", new LineCurve(new Point3d(0, 10, 3), new Point3d(20, 10, 3)), "PathWidth", 2.0, "SlopeAngle", Math.PI / 4);
            Solve(path);
            // (10, 11) and (20, 9) lie on the path's edges, one unit off its line, and stay at 3
            // like the line itself; the corner (0, 0) keeps its height of 0.
            Assert.Equal(new[] { 3.0, 3.0, 3.0, 0.0 }, Heights(Terrain(path), new Point3d(0, 10, 0), new Point3d(10, 11, 0), new Point3d(20, 9, 0), new Point3d(0, 0, 0)));
        }

        [Fact]
        public void HoleTakesItsCellsOutOfTheMesh()
        {
            GH_Component create = Add<GarlaViaTerrainCreate>(null, "LevelPoints", Points.Cast<object>().ToArray());
            // The hole covers 4 × 3 = 12 cells, so 400 − 12 = 388 faces remain.
            GH_Component hole = Add<GarlaViaTerrainHole>(create, "Curve", Square(2, 2, 6, 5));
            Solve(hole);
            Assert.Equal(388, Faces(Terrain(hole).Mesh()));
        }

        // Re-solving one component alone, or two components on one input, must not see each other's changes.
        [Fact]
        public void EachComponentChangesItsOwnCopyOfTheTerrain()
        {
            GH_Component create = Add<GarlaViaTerrainCreate>(null, "LevelPoints", Points.Cast<object>().ToArray());
            GH_Component divide = Add<GarlaViaTerrainDivide>(create, "DivisionCurves", Square(0, 0, 10, 10));
            GH_Component hole = Add<GarlaViaTerrainHole>(create, "Curve", Square(2, 2, 6, 5)), other = Add<GarlaViaTerrainHole>(create, "Curve", Square(12, 12, 16, 16));
            // Solving everything first gives divide a result for its first curve before the change
            // below.
            Solve(divide);
            Set(In(divide, "DivisionCurves"), Square(10, 10, 20, 15));
            In(divide, "DivisionCurves").ExpireSolution(false);
            // Only the expired input and what depends on it are solved again; divide now gives a
            // single 50 face division, not the earlier 100 face one with the new one added.
            mDoc.NewSolution(false);
            Assert.Equal(50, Faces(((GH_Mesh)Out(divide, "DivisionMeshes").Single()).Value));
            // Each hole removes only its own cells, 12 and 16, and create still has all 400 faces
            // and no division curves, so neither the holes nor divide changed the terrain they
            // share as input.
            Assert.Equal(new[] { 388, 384, 400 }, new[] { hole, other, create }.Select(c => Faces(Terrain(c).Mesh())));
            Assert.Empty(Terrain(create).DivisionCurves());
        }

        [Fact]
        public void EarthMovingListsTheOperationsAndRemovesThemByIndex()
        {
            GH_Component create = Add<GarlaViaTerrainCreate>(null, "LevelPoints", Points.Cast<object>().ToArray());
            // Three operations in order: cut and fill, path and hole, listed below with types 0, 1
            // and 2; path width and slope read 0 where an operation has none.
            GH_Component cut = Add<GarlaViaTerrainCutAndFill>(create, "Curve", Square(4, 4, 8, 8, 1), "SlopeAngle", 0.5);
            GH_Component path = Add<GarlaViaTerrainPath>(cut, "Curve", new LineCurve(new Point3d(0, 10, 3), new Point3d(20, 10, 3)), "PathWidth", 2.0, "SlopeAngle", 0.7);
            GH_Component hole = Add<GarlaViaTerrainHole>(path, "Curve", Square(12, 12, 16, 16));
            GH_Component list = Add<GarlaViaTerrainEarthMoving>(hole);
            // Removing index 2 drops the hole, which leaves types 0 and 1 and the full 400 faces.
            GH_Component remove = Add<GarlaViaTerrainEarthMoving>(list, "RemoveEarthmovingAt", 2);
            Solve(remove);
            Assert.Equal(new object[] { 0, 1, 2 }, Out(list, "EarthmovingTypes").Select(g => g.ScriptVariable()));
            Assert.Equal(new object[] { 0.0, 2.0, 0.0 }, Out(list, "PathWidths").Select(g => g.ScriptVariable()));
            Assert.Equal(new object[] { 0.5, 0.7, 0.0 }, Out(list, "SlopeAngles").Select(g => g.ScriptVariable()));
            Assert.Equal(new object[] { 0, 1 }, Out(remove, "EarthmovingTypes").Select(g => g.ScriptVariable()));
            Assert.Equal(400, Faces(Terrain(remove).Mesh()));
        }

        GH_Component Option(bool hasBase)
        {
            // Cells of 2 × 4 over the 20 × 20 plan give 10 × 5 = 50 faces wherever this option is
            // wired.
            GH_Component option = Add<GarlaViaTerrainOptionCreate>(null, "cellXSize", 2.0, "cellYSize", 4.0, "gridRotation", 0.0, "smoothnessLevel", 2, "simplifyTolerance", 3.0, "contourDistance", 0.5);
            // The base height is set only on request, so the tests can check its output for being
            // empty.
            if (hasBase)
                Set(In(option, "baseHeight"), -4.0);
            return option;
        }

        [Fact]
        public void ExplodeGivesTheMeshesAndLevelPoints()
        {
            GH_Component create = Add<GarlaViaTerrainCreate>(null, "LevelPoints", Points.Cast<object>().ToArray());
            In(create, "Option").AddSource(Option(true).Params.Output[0]);
            GH_Component divide = Add<GarlaViaTerrainDivide>(create, "DivisionCurves", Square(0, 0, 10, 10));
            GH_Component explode = Add<GarlaViaTerrainExplode>(divide);
            Solve(explode);
            Mesh mesh = ((GH_Mesh)Out(explode, "Mesh").Single()).Value, baseMesh = ((GH_Mesh)Out(explode, "BaseMesh").Single()).Value;
            Assert.Equal(50, Faces(mesh));
            // The base mesh has the 50 top faces plus 30, which matches the 2 × 10 + 2 × 5 cell
            // edges around the rim, and its lowest vertex is the base height of −4.
            Assert.Equal(50 + 30, Faces(baseMesh));
            Assert.Equal(-4, baseMesh.Vertices.Min(v => v.Z));
            Assert.Equal(10, Faces(((GH_Mesh)Out(explode, "DivisionMeshes").Single()).Value));
            // The level points come back as given, in the same order.
            Assert.Equal(Points, Out(explode, "LevelPoints").Select(g => ((GH_Point)g).Value));
        }

        [Fact]
        public void ComponentsGiveTheLevelCurvesAndTheOptionAppliedWithTheBaseHeightOnlyWithTheBaseOn()
        {
            // Both passes add new components to the same document, so the second Solve also checks
            // the first pass's components for errors.
            foreach (bool hasBase in new[] { true, false })
            {
                // Level curves instead of points: a square rim at height 0 and a circle at height
                // 5.
                GH_Component create = Add<GarlaViaTerrainCreate>(null, "LevelCurves", new object[] { Square(0, 0, 20, 20), new ArcCurve(new Circle(new Point3d(10, 10, 5), 4)) });
                In(create, "Option").AddSource(Option(hasBase).Params.Output[0]);
                GH_Component split = Add<GarlaViaTerrainComponents>(create), option = Add<GarlaViaTerrainOptionComponents>(null);
                // The split's third output is the one the option deconstructor reads its option
                // from.
                option.Params.Input[0].AddSource(split.Params.Output[2]);
                Solve(option);
                Assert.Equal(2, Out(split, "LevelCurves").Count);
                // Level curves are not a boundary, so BoundaryCurve stays empty.
                Assert.Empty(Out(split, "BoundaryCurve"));
                Assert.Equal(new object[] { 2.0, 4.0, 0.0, 2, 3.0, 0.5 }, new[] { "cellXSize", "cellYSize", "gridRotation", "smoothnessLevel", "simplifyTolerance", "contourDistance" }.Select(n => Out(option, n).Single().ScriptVariable()));
                // baseHeight gives a value only when the option set one, and only then does the
                // terrain have a base mesh.
                Assert.Equal(hasBase ? new object[] { -4.0 } : new object[0], Out(option, "baseHeight").Select(g => g.ScriptVariable()));
                Assert.Equal(50, Faces(Terrain(create).Mesh()));
                Assert.Equal(hasBase, Terrain(create).BaseMesh() != null);
            }
        }
    }
}
