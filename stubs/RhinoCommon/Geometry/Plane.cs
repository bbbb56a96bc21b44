// Stand-in for the CAD host's managed SDK (RhinoCommon): planes, intervals and bounding boxes.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Rhino.Geometry
{
    public struct Plane
    {
        // X is unitized, Z = X x Y unitized, Y = Z x X, so the frame is right-handed and orthonormal.
        public Plane(Point3d origin, Vector3d xDirection, Vector3d yDirection)
            : this()
        {
            Origin = origin;
            Vector3d x = xDirection;
            x.Unitize();
            Vector3d z = Vector3d.CrossProduct(x, yDirection);
            z.Unitize();
            XAxis = x;
            ZAxis = z;
            YAxis = Vector3d.CrossProduct(z, x);
        }

        public Plane(Point3d origin, Vector3d normal)
            : this()
        {
            Vector3d z = normal;
            z.Unitize();
            Vector3d x = new Vector3d();
            x.PerpendicularTo(z);
            x.Unitize();
            Origin = origin;
            XAxis = x;
            ZAxis = z;
            YAxis = Vector3d.CrossProduct(z, x);
        }

        public Point3d Origin { get; set; }
        public Vector3d XAxis { get; set; }
        public Vector3d YAxis { get; set; }
        public Vector3d ZAxis { get; set; }
        public Vector3d Normal => ZAxis;

        public static Plane WorldXY => new Plane { Origin = Point3d.Origin, XAxis = Vector3d.XAxis, YAxis = Vector3d.YAxis, ZAxis = Vector3d.ZAxis };

        /// <summary>
        /// Only the origin and the unit length of each axis are checked, unlike RhinoCommon, which
        /// also requires the axes to be mutually perpendicular. A plane whose three axes all equal
        /// (1,0,0) passes here.
        /// </summary>
        public bool IsValid => Origin.IsValid && Math.Abs(XAxis.Length - 1) < 1e-9 && Math.Abs(YAxis.Length - 1) < 1e-9 && Math.Abs(ZAxis.Length - 1) < 1e-9;

        public Point3d PointAt(double u, double v)
        {
            return Origin + XAxis * u + YAxis * v;
        }

        public Point3d PointAt(double u, double v, double w)
        {
            return Origin + XAxis * u + YAxis * v + ZAxis * w;
        }

        public double DistanceTo(Point3d point)
        {
            return (point - Origin) * ZAxis;
        }

        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "Origin={0} XAxis={1}, YAxis={2}, ZAxis={3}", Origin, XAxis, YAxis, ZAxis);

        // Plane through points (Newell's normal); false when they are collinear or fewer than three.
        internal static bool FitPoints(IList<Point3d> points, out Plane plane)
        {
            plane = new Plane();
            int n = points.Count;
            if (n < 3)
            {
                return false;
            }
            Vector3d normal = new Vector3d();
            Point3d sum = new Point3d();
            for (int i = 0; i < n; i++)
            {
                Point3d a = points[i];
                Point3d b = points[(i + 1) % n];
                normal += new Vector3d((a.Y - b.Y) * (a.Z + b.Z), (a.Z - b.Z) * (a.X + b.X), (a.X - b.X) * (a.Y + b.Y));
                sum += a;
            }
            if (normal.Length <= 1e-12)
            {
                // Open zig-zags can cancel out in Newell's sum; fall back on the first non-collinear triple.
                for (int i = 1; i < n - 1 && normal.Length <= 1e-12; i++)
                {
                    for (int j = i + 1; j < n && normal.Length <= 1e-12; j++)
                    {
                        normal = Vector3d.CrossProduct(points[i] - points[0], points[j] - points[0]);
                    }
                }
                if (normal.Length <= 1e-12)
                {
                    return false;
                }
            }
            Vector3d x = points[1] - points[0];
            plane = x.IsZero ? new Plane(points[0], normal) : new Plane(points[0], x, Vector3d.CrossProduct(normal, x));
            return true;
        }
    }

    public struct Interval
    {
        public Interval(double t0, double t1)
        {
            T0 = t0;
            T1 = t1;
        }

        public double T0 { get; set; }
        public double T1 { get; set; }
        public double Min => Math.Min(T0, T1);
        public double Max => Math.Max(T0, T1);
        public double Length => T1 - T0;
        public double ParameterAt(double normalizedParameter) => T0 + normalizedParameter * (T1 - T0);
        public double NormalizedParameterAt(double intervalParameter) => T1 == T0 ? 0.0 : (intervalParameter - T0) / (T1 - T0);
        public bool IncludesParameter(double t) => t >= Min && t <= Max;

        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "{0},{1}", T0, T1);
    }

    public struct BoundingBox
    {
        public BoundingBox(Point3d min, Point3d max)
        {
            Min = min;
            Max = max;
        }

        public BoundingBox(IEnumerable<Point3d> points)
        {
            Min = Empty.Min;
            Max = Empty.Max;
            foreach (Point3d p in points)
            {
                Union(p);
            }
        }

        public Point3d Min { get; set; }
        public Point3d Max { get; set; }

        // Min greater than Max marks a box that holds nothing.
        public static BoundingBox Empty => new BoundingBox(new Point3d(1, 0, 0), new Point3d(-1, 0, 0));

        public bool IsValid => Min.IsValid && Max.IsValid && Min.X <= Max.X && Min.Y <= Max.Y && Min.Z <= Max.Z;

        public Point3d[] GetCorners()
        {
            Point3d a = Min;
            Point3d b = Max;
            return new[]
            {
                new Point3d(a.X, a.Y, a.Z), new Point3d(b.X, a.Y, a.Z), new Point3d(b.X, b.Y, a.Z), new Point3d(a.X, b.Y, a.Z),
                new Point3d(a.X, a.Y, b.Z), new Point3d(b.X, a.Y, b.Z), new Point3d(b.X, b.Y, b.Z), new Point3d(a.X, b.Y, b.Z),
            };
        }

        public void Union(Point3d p)
        {
            if (!IsValid)
            {
                Min = p;
                Max = p;
                return;
            }
            Min = new Point3d(Math.Min(Min.X, p.X), Math.Min(Min.Y, p.Y), Math.Min(Min.Z, p.Z));
            Max = new Point3d(Math.Max(Max.X, p.X), Math.Max(Max.Y, p.Y), Math.Max(Max.Z, p.Z));
        }

        public void Union(BoundingBox other)
        {
            if (other.IsValid)
            {
                Union(other.Min);
                Union(other.Max);
            }
        }

        // Box around the eight transformed corners.
        public bool Transform(Transform xform)
        {
            if (!IsValid)
            {
                return false;
            }
            Point3d[] corners = GetCorners();
            this = Empty;
            foreach (Point3d c in corners)
            {
                Union(xform * c);
            }
            return true;
        }

        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "{0} - {1}", Min, Max);
    }
}
