// Stand-in for the CAD host's managed SDK (RhinoCommon): boundary representations held as planar
// polygon faces, surfaces, extrusions, meshes and SubD control nets.
using System;
using System.Collections;
using System.Collections.Generic;
using Rhino.DocObjects;
using Rhino.Geometry.Collections;

namespace Rhino.Geometry
{
    public abstract class Surface : GeometryBase
    {
        public override ObjectType ObjectType => ObjectType.Surface;

        public bool IsPlanar() => IsPlanar(Curve.ZeroTolerance);

        public abstract bool IsPlanar(double tolerance);
    }

    // A face is one polygon loop; the brep's faces share edges where they meet.
    public class BrepFace : Surface
    {
        internal BrepFace(IEnumerable<Point3d> loop)
        {
            Loop = new List<Point3d>(loop);
        }

        internal List<Point3d> Loop { get; }
        public Brep Brep { get; internal set; }

        public override bool IsPlanar(double tolerance)
        {
            Plane plane;
            if (!Plane.FitPoints(Loop, out plane))
            {
                return false;
            }
            foreach (Point3d p in Loop)
            {
                if (Math.Abs(plane.DistanceTo(p)) > tolerance)
                {
                    return false;
                }
            }
            return true;
        }

        public override BoundingBox GetBoundingBox(bool accurate) => new BoundingBox(Loop);

        protected override GeometryBase DuplicateShape() => new BrepFace(Loop);
    }

    public class Brep : GeometryBase
    {
        public Brep()
        {
            Faces = new BrepFaceList(this);
        }

        public BrepFaceList Faces { get; }
        public override ObjectType ObjectType => ObjectType.Brep;

        // Closed and manifold: every polygon edge is shared by exactly two faces, walked in opposite directions.
        public bool IsSolid
        {
            get
            {
                if (Faces.Count == 0)
                {
                    return false;
                }
                // RhinoCommon reads the brep's edge topology, but here edges are matched by vertex
                // coordinates rounded to 8 decimals. Each directed edge a to b is cancelled by a b
                // to a from a face seen later, and the brep is solid when no edge is left. A
                // CreateFromBox brep leaves none; without its top face, the four upper edges
                // remain.
                Dictionary<string, int> edges = new Dictionary<string, int>();
                foreach (BrepFace face in Faces)
                {
                    List<Point3d> loop = face.Loop;
                    int n = loop.Count > 1 && loop[0] == loop[loop.Count - 1] ? loop.Count - 1 : loop.Count;
                    for (int i = 0; i < n; i++)
                    {
                        string a = Key(loop[i]);
                        string b = Key(loop[(i + 1) % n]);
                        if (a == b)
                        {
                            continue;
                        }
                        string fwd = a + "|" + b;
                        string back = b + "|" + a;
                        int count;
                        if (edges.TryGetValue(back, out count))
                        {
                            if (count == 1)
                            {
                                edges.Remove(back);
                            }
                            else
                            {
                                edges[back] = count - 1;
                            }
                        }
                        else
                        {
                            edges[fwd] = edges.TryGetValue(fwd, out count) ? count + 1 : 1;
                        }
                    }
                }
                return edges.Count == 0;
            }
        }

        private static string Key(Point3d p)
        {
            return Math.Round(p.X, 8) + "," + Math.Round(p.Y, 8) + "," + Math.Round(p.Z, 8);
        }

        // Corners as Box.GetCorners gives them: bottom four counter-clockwise, then the top four.
        public static Brep CreateFromBox(IEnumerable<Point3d> corners)
        {
            Point3d[] c = new List<Point3d>(corners).ToArray();
            if (c.Length != 8)
            {
                return null;
            }
            Brep brep = new Brep();
            brep.AddFace(c[0], c[3], c[2], c[1]);
            brep.AddFace(c[4], c[5], c[6], c[7]);
            for (int i = 0; i < 4; i++)
            {
                int j = (i + 1) % 4;
                brep.AddFace(c[i], c[j], c[j + 4], c[i + 4]);
            }
            return brep;
        }

        internal void AddFace(params Point3d[] loop)
        {
            Faces.Add(new BrepFace(loop));
        }

        public override BoundingBox GetBoundingBox(bool accurate)
        {
            BoundingBox box = BoundingBox.Empty;
            foreach (BrepFace f in Faces)
            {
                box.Union(f.GetBoundingBox(accurate));
            }
            return box;
        }

        protected override GeometryBase DuplicateShape()
        {
            Brep copy = new Brep();
            foreach (BrepFace f in Faces)
            {
                copy.Faces.Add(new BrepFace(f.Loop));
            }
            return copy;
        }
    }

    // Planar profile swept along a straight direction, optionally capped at both ends.
    public class Extrusion : Surface
    {
        private readonly List<Point3d> m_profile;

        /// <summary>
        /// RhinoCommon has no constructor taking a point profile; there extrusions are built from a
        /// curve, for example with Extrusion.Create.
        /// </summary>
        public Extrusion(IEnumerable<Point3d> profile, Vector3d path, bool capped)
        {
            m_profile = new List<Point3d>(profile);
            PathVector = path;
            IsCapped = capped;
        }

        public Vector3d PathVector { get; private set; }
        public bool IsCapped { get; }
        public bool IsSolid => IsCapped && m_profile.Count > 3 && m_profile[0] == m_profile[m_profile.Count - 1];
        public override ObjectType ObjectType => ObjectType.Extrusion;

        public override bool IsPlanar(double tolerance)
        {
            // Here only a path no longer than the tolerance counts as planar. RhinoCommon tests
            // the surface itself, so a straight segment extruded sideways is planar there.
            return PathVector.Length <= tolerance;
        }

        public Brep ToBrep()
        {
            Brep brep = new Brep();
            int n = m_profile.Count;
            for (int i = 0; i + 1 < n; i++)
            {
                brep.AddFace(m_profile[i], m_profile[i + 1], m_profile[i + 1] + PathVector, m_profile[i] + PathVector);
            }
            if (IsSolid)
            {
                List<Point3d> bottom = m_profile.GetRange(0, n - 1);
                List<Point3d> top = bottom.ConvertAll(p => p + PathVector);
                bottom.Reverse();
                brep.AddFace(bottom.ToArray());
                brep.AddFace(top.ToArray());
            }
            return brep;
        }

        public override BoundingBox GetBoundingBox(bool accurate)
        {
            BoundingBox box = new BoundingBox(m_profile);
            box.Union(new BoundingBox(box.Min + PathVector, box.Max + PathVector));
            return box;
        }

        protected override GeometryBase DuplicateShape() => new Extrusion(m_profile, PathVector, IsCapped);
    }

    public struct MeshFace
    {
        public MeshFace(int a, int b, int c, int d)
        {
            A = a;
            B = b;
            C = c;
            D = d;
        }

        public int A { get; set; }
        public int B { get; set; }
        public int C { get; set; }
        public int D { get; set; }
    }

    public class Mesh : GeometryBase
    {
        public Mesh()
        {
            Vertices = new MeshVertexList();
            Faces = new MeshFaceList();
        }

        public MeshVertexList Vertices { get; }
        public MeshFaceList Faces { get; }
        public override ObjectType ObjectType => ObjectType.Mesh;
        /// <summary>
        /// Here non-empty vertex and face lists are enough. RhinoCommon's IsValid also checks that
        /// faces index existing vertices, along with the mesh's other data.
        /// </summary>
        public override bool IsValid => Vertices.Count > 0 && Faces.Count > 0;

        public void Append(Mesh other)
        {
            int offset = Vertices.Count;
            foreach (Point3d p in other.Vertices)
            {
                Vertices.Add(p);
            }
            foreach (MeshFace f in other.Faces)
            {
                Faces.AddFace(f.A + offset, f.B + offset, f.C + offset, f.D + offset);
            }
        }

        public Mesh DuplicateMesh() => (Mesh)Duplicate();

        public override BoundingBox GetBoundingBox(bool accurate) => new BoundingBox(Vertices);

        protected override GeometryBase DuplicateShape()
        {
            Mesh copy = new Mesh();
            copy.Append(this);
            return copy;
        }
    }

    // Subdivision object kept as its control net.
    public class SubD : GeometryBase
    {
        private readonly Mesh m_net;

        private SubD(Mesh net)
        {
            m_net = net;
        }

        public override ObjectType ObjectType => ObjectType.SubD;
        public override BoundingBox GetBoundingBox(bool accurate) => m_net.GetBoundingBox(accurate);
        protected override GeometryBase DuplicateShape() => new SubD(m_net.DuplicateMesh());
    }
}

namespace Rhino.Geometry.Collections
{
    public class BrepFaceList : IEnumerable<BrepFace>
    {
        private readonly Brep m_brep;
        private readonly List<BrepFace> m_faces = new List<BrepFace>();

        internal BrepFaceList(Brep brep)
        {
            m_brep = brep;
        }

        public int Count => m_faces.Count;
        public BrepFace this[int index] => m_faces[index];

        internal void Add(BrepFace face)
        {
            face.Brep = m_brep;
            m_faces.Add(face);
        }

        public IEnumerator<BrepFace> GetEnumerator() => m_faces.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class MeshVertexList : IEnumerable<Point3d>
    {
        private readonly List<Point3d> m_points = new List<Point3d>();

        public int Count => m_points.Count;

        public int Add(double x, double y, double z) => Add(new Point3d(x, y, z));

        public int Add(Point3d vertex)
        {
            m_points.Add(vertex);
            return m_points.Count - 1;
        }

        public IEnumerator<Point3d> GetEnumerator() => m_points.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class MeshFaceList : IEnumerable<MeshFace>
    {
        private readonly List<MeshFace> m_faces = new List<MeshFace>();

        public int Count => m_faces.Count;
        public int AddFace(int a, int b, int c, int d) => AddFace(new MeshFace(a, b, c, d));

        public int AddFace(MeshFace face)
        {
            m_faces.Add(face);
            return m_faces.Count - 1;
        }

        public IEnumerator<MeshFace> GetEnumerator() => m_faces.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
