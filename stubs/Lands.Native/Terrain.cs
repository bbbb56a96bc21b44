// Stands in for the native half of the plug-in's mixed-mode assembly: the terrain engine behind 005's LA_* terrain functions, and its point and curve arrays.
// A terrain keeps its points, level curves, boundary, divisions, earthmoving operations and settings; its meshes are built
// from its points over its cell grid and put in the active document, under the ids the mesh getters return.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Rhino;
using Rhino.Geometry;
using Rhino.Runtime;
using static Lands.Grasshopper.Types.GarlaViaObject;

internal partial class Module1
{
    class Earthmoving { public LA.EarthMoving Kind; public Curve Curve; public double Width, Slope; }

    class Terrain
    {
        public List<Point3d> Points = new List<Point3d>();
        public List<Curve> Curves = new List<Curve>(), Divisions = new List<Curve>();
        public List<Earthmoving> Moves = new List<Earthmoving>();
        public Curve Boundary;
        public double CellX, CellY, Rotation, BaseHeight, ContourInterval = 1;
        public bool Smooth, Simplify, Base;
        public int Passes, Tolerance;
        public Guid Mesh, BaseMesh;
        public List<Guid> DivisionMeshes = new List<Guid>();
    }

    static readonly Dictionary<Guid, Terrain> terrains = new Dictionary<Guid, Terrain>();

    static unsafe Terrain Of(_GUID* id) { return terrains.TryGetValue(*(Guid*)id, out Terrain t) ? t : null; }
    static unsafe _GUID G(Guid id) => *(_GUID*)&id;
    static unsafe Curve C(ON_Curve* c) => (Interop.CreateFromNativePointer((IntPtr)c) as Curve)?.DuplicateCurve();
    static unsafe ON_Curve* On(Curve c) => (ON_Curve*)Interop.NativeGeometryConstPointer(c);
    static T At<T>(List<T> list, int i) => list != null && i >= 0 && i < list.Count ? list[i] : default(T);

    // Every change rebuilds the terrain's meshes.
    static unsafe bool Set(_GUID* id, Action<Terrain> change, bool ok = true)
    {
        Terrain t = Of(id);
        if (t == null || !ok)
            return false;
        change(t);
        Build(t);
        return true;
    }

    // A point array is a native block: the count, then the points (three doubles each).
    internal unsafe static partial g* PointArrayConstruct(g* A0) { *(IntPtr*)A0 = Marshal.AllocHGlobal(8); *(long*)*(IntPtr*)A0 = 0; return A0; }
    internal unsafe static partial int PointArrayCount(g* A0) => (int)*(long*)*(IntPtr*)A0;
    internal unsafe static partial ON_3dPoint* PointArrayAt(g* A0, int A1) => (ON_3dPoint*)((byte*)*(IntPtr*)A0 + 8 + 24 * A1);
    internal unsafe static partial void PointArrayDestroy(g* A0) => Marshal.FreeHGlobal(*(IntPtr*)A0);
    internal unsafe static partial void PointArrayAppend(g* A0, ON_3dPoint* A1)
    {
        int n = PointArrayCount(A0);
        *(IntPtr*)A0 = Marshal.ReAllocHGlobal(*(IntPtr*)A0, (IntPtr)(8 + 24 * (n + 1)));
        *(long*)*(IntPtr*)A0 = n + 1;
        *PointArrayAt(A0, n) = *A1;
    }
    internal unsafe static partial ON_3dPoint* PointConstruct(ON_3dPoint* A0, double A1, double A2, double A3) { double* d = (double*)A0; d[0] = A1; d[1] = A2; d[2] = A3; return A0; }
    internal unsafe static Point3d cb(ON_3dPoint* p0) => new Point3d(((double*)p0)[0], ((double*)p0)[1], ((double*)p0)[2]);

    // A curve array holds a handle to its list of curves.
    static unsafe List<Curve> Curves(h* a) => (List<Curve>)GCHandle.FromIntPtr(*(IntPtr*)a).Target;
    internal unsafe static partial h* CurveArrayConstruct(h* p0) { *(IntPtr*)p0 = GCHandle.ToIntPtr(GCHandle.Alloc(new List<Curve>())); return p0; }
    internal unsafe static partial void CurveArrayAppend(h* p0, ON_Curve** p1) => Curves(p0).Add(C(*p1));
    internal unsafe static partial void CurveArrayDestroy(h* p0) => GCHandle.FromIntPtr(*(IntPtr*)p0).Free();

    internal unsafe static partial _GUID LA_AddTerrain(g* p0, bool p1) => AddTerrain(new Terrain { Points = ToPoint3dArray(p0).ToList() }, p1);
    internal unsafe static partial _GUID LA_AddTerrain(h* p0, bool p1) => AddTerrain(new Terrain { Curves = Curves(p0).Where(c => c != null).ToList() }, p1);

    // The cells start at a twentieth of the larger side of the samples' extent; a terrain needs an extent.
    static _GUID AddTerrain(Terrain t, bool update)
    {
        BoundingBox box = new BoundingBox(Samples(t));
        t.CellX = t.CellY = Math.Max(box.Max.X - box.Min.X, box.Max.Y - box.Min.Y) / 20;
        if (!box.IsValid || t.CellX <= 0)
            return G(Guid.Empty);
        Guid id = Guid.NewGuid();
        terrains[id] = t;
        if (update)
            Build(t);
        return G(id);
    }

    internal unsafe static partial bool LA_IsTerrain(_GUID* p0) => Of(p0) != null;
    internal unsafe static partial bool LA_SetTerrainBoundary(_GUID* p0, ON_Curve* p1) { Curve c = C(p1); return Set(p0, t => t.Boundary = c, c != null && c.IsClosed); }
    internal unsafe static partial bool LA_TerrainRemoveBoundary(_GUID* p0) => Set(p0, t => t.Boundary = null, Of(p0)?.Boundary != null);
    internal unsafe static partial ON_Curve* LA_GetTerrainBoundary(_GUID* p0) => On(Of(p0)?.Boundary);

    internal unsafe static partial bool LA_TerrainDivide(_GUID* p0, ON_Curve* p1) { Curve c = C(p1); return Set(p0, t => t.Divisions.Add(c), c != null && c.IsClosed); }
    internal unsafe static partial int LA_GetTerrainDivisionCount(_GUID* p0) => Of(p0)?.Divisions.Count ?? 0;
    internal unsafe static partial ON_Curve* LA_GetTerrainDivisionCurveAt(_GUID* p0, int p1) => On(At(Of(p0)?.Divisions, p1));
    internal unsafe static partial _GUID LA_GetTerrainDivisionMeshAt(_GUID* p0, int p1) => G(At(Of(p0)?.DivisionMeshes, p1));
    internal unsafe static partial bool LA_TerrainRemoveDivisionAt(_GUID* p0, int p1) => Set(p0, t => t.Divisions.RemoveAt(p1), At(Of(p0)?.Divisions, p1) != null);

    // Cut and fill and holes need a closed curve; a path any curve.
    static unsafe bool AddEarthmoving(_GUID* id, Earthmoving m, bool update)
    {
        Terrain t = Of(id);
        if (t == null || m.Curve == null || (m.Kind != LA.EarthMoving.Path && !m.Curve.IsClosed))
            return false;
        t.Moves.Add(m);
        if (update)
            Build(t);
        return true;
    }
    internal unsafe static partial bool LA_TerrainAddCutAndFill(_GUID* p0, ON_Curve* p1, double p2, bool p3) => AddEarthmoving(p0, new Earthmoving { Kind = LA.EarthMoving.CutAndFill, Curve = C(p1), Slope = p2 }, p3);
    internal unsafe static partial bool LA_TerrainAddPath(_GUID* p0, ON_Curve* p1, double p2, double p3, bool p4) => AddEarthmoving(p0, new Earthmoving { Kind = LA.EarthMoving.Path, Curve = C(p1), Width = p2, Slope = p3 }, p4);
    internal unsafe static partial bool LA_TerrainAddHole(_GUID* p0, ON_Curve* p1, bool p2) => AddEarthmoving(p0, new Earthmoving { Kind = LA.EarthMoving.Hole, Curve = C(p1) }, p2);
    internal unsafe static partial int LA_GetTerrainEarthmovingCount(_GUID* p0) => Of(p0)?.Moves.Count ?? 0;
    internal unsafe static partial LA.EarthMoving LA_GetTerrainEarthmovingAt(_GUID* p0, int p1) => At(Of(p0)?.Moves, p1)?.Kind ?? (LA.EarthMoving)(-1);
    internal unsafe static partial ON_Curve* LA_GetTerrainEarthmovingCurveAt(_GUID* p0, int p1) => On(At(Of(p0)?.Moves, p1)?.Curve);
    internal unsafe static partial double LA_GetTerrainPathWidthAt(_GUID* p0, int p1) => At(Of(p0)?.Moves, p1)?.Width ?? 0;
    internal unsafe static partial double LA_GetTerrainSlopeAngleAt(_GUID* p0, int p1) => At(Of(p0)?.Moves, p1)?.Slope ?? 0;
    internal unsafe static partial bool LA_TerrainRemoveEarthmovingAt(_GUID* p0, int p1) => Set(p0, t => t.Moves.RemoveAt(p1), At(Of(p0)?.Moves, p1) != null);

    internal unsafe static partial _GUID LA_GetTerrainMesh(_GUID* p0) => G(Of(p0)?.Mesh ?? Guid.Empty);
    internal unsafe static partial _GUID LA_GetTerrainBaseMesh(_GUID* p0) => G(Of(p0)?.BaseMesh ?? Guid.Empty);
    internal unsafe static partial int LA_GetTerrainLevelCurveCount(_GUID* p0) => Of(p0)?.Curves.Count ?? 0;
    internal unsafe static partial ON_Curve* LA_GetTerrainLevelCurveAt(_GUID* p0, int p1) => On(At(Of(p0)?.Curves, p1));
    internal unsafe static partial g* LA_GetTerrainLevelPoints(g* p0, _GUID* p1)
    {
        PointArrayConstruct(p0);
        ON_3dPoint p;
        foreach (Point3d q in Of(p1)?.Points ?? new List<Point3d>())
            PointArrayAppend(p0, PointConstruct(&p, q.X, q.Y, q.Z));
        return p0;
    }

    internal unsafe static partial bool LA_SetTerrainCellSize(_GUID* p0, double p1, double p2) => Set(p0, t => { t.CellX = p1; t.CellY = p2; }, p1 > 0 && p2 > 0);
    internal unsafe static partial double LA_GetTerrainCellSizeX(_GUID* p0) => Of(p0)?.CellX ?? 0;
    internal unsafe static partial double LA_GetTerrainCellSizeY(_GUID* p0) => Of(p0)?.CellY ?? 0;
    internal unsafe static partial bool LA_SetTerrainGridRotation(_GUID* p0, double p1) => Set(p0, t => t.Rotation = p1);
    internal unsafe static partial double LA_GetTerrainGridRotation(_GUID* p0) => Of(p0)?.Rotation ?? 0;
    internal unsafe static partial bool LA_SetTerrainSmooth(_GUID* p0, bool p1) => Set(p0, t => t.Smooth = p1);
    internal unsafe static partial bool LA_IsTerrainSmoothOn(_GUID* p0) => Of(p0)?.Smooth ?? false;
    internal unsafe static partial bool LA_SetTerrainSmoothPasses(_GUID* p0, int p1) => Set(p0, t => t.Passes = p1, p1 >= 0);
    internal unsafe static partial int LA_GetTerrainSmoothPasses(_GUID* p0) => Of(p0)?.Passes ?? 0;
    internal unsafe static partial bool LA_SetTerrainSimplify(_GUID* p0, bool p1) => Set(p0, t => t.Simplify = p1);
    internal unsafe static partial bool LA_IsTerrainSimplifyOn(_GUID* p0) => Of(p0)?.Simplify ?? false;
    internal unsafe static partial bool LA_SetTerrainSimplifyTolerance(_GUID* p0, int p1) => Set(p0, t => t.Tolerance = p1, p1 >= 0);
    internal unsafe static partial int LA_GetTerrainSimplifyTolerance(_GUID* p0) => Of(p0)?.Tolerance ?? 0;
    internal unsafe static partial bool LA_SetTerrainBase(_GUID* p0, bool p1) => Set(p0, t => t.Base = p1);
    internal unsafe static partial bool LA_IsTerrainBaseOn(_GUID* p0) => Of(p0)?.Base ?? false;
    internal unsafe static partial bool LA_SetTerrainBaseHeight(_GUID* p0, double p1) => Set(p0, t => t.BaseHeight = p1);
    internal unsafe static partial double LA_GetTerrainBaseHeight(_GUID* p0) => Of(p0)?.BaseHeight ?? 0;
    internal unsafe static partial bool LA_SetTerrainContourInterval(_GUID* p0, double p1) => Set(p0, t => t.ContourInterval = p1, p1 > 0);
    internal unsafe static partial double LA_GetTerrainContourInterval(_GUID* p0) => Of(p0)?.ContourInterval ?? 0;

    static List<Point3d> Samples(Terrain t) => t.Points.Concat(t.Curves.SelectMany(Poly)).ToList();

    // Distance in plan to the points in order, and the height there.
    static double Distance(Point3d[] poly, double x, double y, out double z)
    {
        double best = double.MaxValue;
        z = poly[0].Z;
        for (int i = 0; i + 1 < poly.Length; i++)
        {
            double dx = poly[i + 1].X - poly[i].X, dy = poly[i + 1].Y - poly[i].Y, l = dx * dx + dy * dy;
            double s = l > 0 ? Math.Max(0, Math.Min(1, ((x - poly[i].X) * dx + (y - poly[i].Y) * dy) / l)) : 0;
            double d = Math.Sqrt(Math.Pow(poly[i].X + s * dx - x, 2) + Math.Pow(poly[i].Y + s * dy - y, 2));
            if (d < best)
            {
                best = d;
                z = poly[i].Z + s * (poly[i + 1].Z - poly[i].Z);
            }
        }
        return best;
    }

    // Heights at the grid's nodes weighted by inverse squared distance to the samples, smoothed, then earthmoved: the ground
    // takes the curve's height inside a cut and fill or within half a path's width, and rises or falls from it at most at
    // the slope angle further out. Cells are kept whose centre lies inside the boundary and outside every hole.
    static void Build(Terrain t)
    {
        RhinoDoc doc = RhinoDoc.ActiveDoc;
        foreach (Guid old in t.DivisionMeshes.Concat(new[] { t.Mesh, t.BaseMesh }))
            doc.Objects.Delete(old, true);
        List<Point3d> samples = Samples(t);
        double cos = Math.Cos(t.Rotation), sin = Math.Sin(t.Rotation);
        BoundingBox box = new BoundingBox((t.Boundary != null ? Poly(t.Boundary) : samples.ToArray()).Select(p => new Point3d(p.X * cos + p.Y * sin, p.Y * cos - p.X * sin, 0)));
        int nx = Math.Max(1, (int)Math.Ceiling((box.Max.X - box.Min.X) / t.CellX - 1e-9)), ny = Math.Max(1, (int)Math.Ceiling((box.Max.Y - box.Min.Y) / t.CellY - 1e-9));
        Point3d Plan(double i, double j) => new Point3d((box.Min.X + i * t.CellX) * cos - (box.Min.Y + j * t.CellY) * sin, (box.Min.X + i * t.CellX) * sin + (box.Min.Y + j * t.CellY) * cos, 0);
        double[,] z = new double[nx + 1, ny + 1];
        for (int i = 0; i <= nx; i++)
            for (int j = 0; j <= ny; j++)
            {
                Point3d p = Plan(i, j);
                double w = 0, sum = 0;
                foreach (Point3d s in samples)
                {
                    double d2 = (s.X - p.X) * (s.X - p.X) + (s.Y - p.Y) * (s.Y - p.Y);
                    if (d2 < 1e-12) { w = 1; sum = s.Z; break; }
                    w += 1 / d2;
                    sum += s.Z / d2;
                }
                z[i, j] = sum / w;
            }
        for (int pass = 0; t.Smooth && pass < t.Passes; pass++)
        {
            double[,] prev = (double[,])z.Clone();
            for (int i = 0; i <= nx; i++)
                for (int j = 0; j <= ny; j++)
                    z[i, j] = (prev[i, j] + prev[Math.Max(0, i - 1), j] + prev[Math.Min(nx, i + 1), j] + prev[i, Math.Max(0, j - 1)] + prev[i, Math.Min(ny, j + 1)]) / 5;
        }
        foreach (Earthmoving m in t.Moves.Where(m => m.Kind != LA.EarthMoving.Hole))
        {
            Point3d[] poly = Poly(m.Curve);
            for (int i = 0; i <= nx; i++)
                for (int j = 0; j <= ny; j++)
                {
                    Point3d p = Plan(i, j);
                    double d = Distance(poly, p.X, p.Y, out double level);
                    double reach = m.Kind == LA.EarthMoving.Path ? d - m.Width / 2 : Inside(poly, p.X, p.Y) ? 0 : d, rise = Math.Max(0, reach) * Math.Tan(m.Slope);
                    z[i, j] = level + Math.Max(-rise, Math.Min(rise, z[i, j] - level));
                }
        }
        List<Point3d[]> holes = t.Moves.Where(m => m.Kind == LA.EarthMoving.Hole).Select(m => Poly(m.Curve)).ToList();
        Point3d[] boundary = t.Boundary == null ? null : Poly(t.Boundary);
        bool Kept(Point3d c) => (boundary == null || Inside(boundary, c.X, c.Y)) && !holes.Any(h => Inside(h, c.X, c.Y));
        Mesh Cells(Func<Point3d, bool> keep)
        {
            Mesh mesh = new Mesh();
            int[,] index = new int[nx + 1, ny + 1];
            int Node(int i, int j)
            {
                if (index[i, j] == 0)
                    index[i, j] = mesh.Vertices.Add(Plan(i, j).X, Plan(i, j).Y, z[i, j]) + 1;
                return index[i, j] - 1;
            }
            for (int i = 0; i < nx; i++)
                for (int j = 0; j < ny; j++)
                {
                    Point3d c = Plan(i + 0.5, j + 0.5);
                    if (Kept(c) && keep(c))
                        mesh.Faces.AddFace(Node(i, j), Node(i + 1, j), Node(i + 1, j + 1), Node(i, j + 1));
                }
            return mesh;
        }
        Mesh terrain = Cells(c => true);
        t.Mesh = doc.Objects.Add(terrain, null);
        t.DivisionMeshes = t.Divisions.Select(Poly).Select(d => doc.Objects.Add(Cells(c => Inside(d, c.X, c.Y)), null)).ToList();
        t.BaseMesh = t.Base ? doc.Objects.Add(BaseOf(terrain, t.BaseHeight), null) : Guid.Empty;
    }

    // The terrain closed below: its faces again at the base height, and a side face under each edge that only one face has.
    static Mesh BaseOf(Mesh terrain, double height)
    {
        Mesh mesh = new Mesh();
        int n = terrain.Vertices.Count;
        foreach (Point3d p in terrain.Vertices)
            mesh.Vertices.Add(p);
        foreach (Point3d p in terrain.Vertices)
            mesh.Vertices.Add(p.X, p.Y, height);
        Dictionary<(int, int), (int, int, int)> edges = new Dictionary<(int, int), (int, int, int)>();
        foreach (MeshFace f in terrain.Faces)
        {
            mesh.Faces.AddFace(f.D + n, f.C + n, f.B + n, f.A + n);
            int[] v = { f.A, f.B, f.C, f.D };
            for (int k = 0; k < 4; k++)
            {
                var key = (Math.Min(v[k], v[(k + 1) % 4]), Math.Max(v[k], v[(k + 1) % 4]));
                edges[key] = (v[k], v[(k + 1) % 4], edges.TryGetValue(key, out var e) ? e.Item3 + 1 : 1);
            }
        }
        foreach (var e in edges.Values.Where(e => e.Item3 == 1))
            mesh.Faces.AddFace(e.Item2, e.Item1, e.Item1 + n, e.Item2 + n);
        return mesh;
    }
}
