// Stand-in for the CAD host's managed SDK (RhinoCommon): circles, arcs, rectangles and boxes.
using System;
using System.Globalization;

namespace Rhino.Geometry
{
    public struct Circle
    {
        public Circle(Plane plane, double radius)
        {
            Plane = plane;
            Radius = radius;
        }

        public Circle(Point3d center, double radius)
        {
            Plane p = Plane.WorldXY;
            p.Origin = center;
            Plane = p;
            Radius = radius;
        }

        public Plane Plane { get; set; }
        public double Radius { get; set; }
        public Point3d Center => Plane.Origin;
        public Vector3d Normal => Plane.ZAxis;

        public BoundingBox BoundingBox
        {
            get
            {
                // Half extent along world axis k is r * sqrt(1 - n_k^2).
                Vector3d n = Normal;
                Vector3d e = new Vector3d(Radius * Math.Sqrt(Math.Max(0, 1 - n.X * n.X)), Radius * Math.Sqrt(Math.Max(0, 1 - n.Y * n.Y)), Radius * Math.Sqrt(Math.Max(0, 1 - n.Z * n.Z)));
                return new BoundingBox(Center - e, Center + e);
            }
        }

        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "Circle(C={0}, R={1})", Center, Radius);
    }

    public struct Arc
    {
        public Arc(Plane plane, double radius, double angleRadians)
        {
            Plane = plane;
            Radius = radius;
            AngleDomain = new Interval(0, angleRadians);
        }

        public Arc(Circle circle, double angleRadians)
            : this(circle.Plane, circle.Radius, angleRadians)
        {
        }

        public Arc(Circle circle, Interval angleIntervalRadians)
        {
            Plane = circle.Plane;
            Radius = circle.Radius;
            AngleDomain = angleIntervalRadians;
        }

        public Plane Plane { get; set; }
        public double Radius { get; set; }
        public Interval AngleDomain { get; set; }
        public double StartAngle => AngleDomain.T0;
        public double EndAngle => AngleDomain.T1;
        public double Angle => AngleDomain.Length;
        public Point3d Center => Plane.Origin;
        public bool IsCircle => Math.Abs(Math.Abs(Angle) - 2 * Math.PI) <= 1e-12;
        /// <summary>
        /// Any non-zero angle passes here, even a negative one or one past a full turn. The host
        /// also requires the angle to be above zero and at most 2π.
        /// </summary>
        public bool IsValid => Radius > 0 && Angle != 0 && Plane.IsValid;
        public Point3d StartPoint => PointAt(StartAngle);
        public Point3d EndPoint => PointAt(EndAngle);

        public BoundingBox BoundingBox
        {
            get
            {
                BoundingBox box = BoundingBox.Empty;
                box.Union(StartPoint);
                box.Union(EndPoint);
                // Add the extreme points of each world axis that fall inside the angle range.
                for (int k = 0; k < 3; k++)
                {
                    double ax = k == 0 ? Plane.XAxis.X : k == 1 ? Plane.XAxis.Y : Plane.XAxis.Z;
                    double ay = k == 0 ? Plane.YAxis.X : k == 1 ? Plane.YAxis.Y : Plane.YAxis.Z;
                    if (ax == 0 && ay == 0)
                    {
                        continue;
                    }
                    double t0 = Math.Atan2(ay, ax);
                    for (int s = -4; s <= 4; s++)
                    {
                        double t = t0 + s * Math.PI;
                        if (AngleDomain.IncludesParameter(t))
                        {
                            box.Union(PointAt(t));
                        }
                    }
                }
                return box;
            }
        }

        public Point3d PointAt(double t)
        {
            return Plane.PointAt(Radius * Math.Cos(t), Radius * Math.Sin(t));
        }

        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "Arc(C={0}, R={1}, A={2})", Center, Radius, Angle);
    }

    public struct Rectangle3d
    {
        public Plane Plane { get; set; }
        public Interval X { get; set; }
        public Interval Y { get; set; }
        public double Width => Math.Abs(X.Length);
        public double Height => Math.Abs(Y.Length);

        // Corners counter-clockwise from (X.T0, Y.T0).
        public Point3d Corner(int index)
        {
            switch (index)
            {
                case 0: return Plane.PointAt(X.T0, Y.T0);
                case 1: return Plane.PointAt(X.T1, Y.T0);
                case 2: return Plane.PointAt(X.T1, Y.T1);
                case 3: return Plane.PointAt(X.T0, Y.T1);
                default: throw new IndexOutOfRangeException();
            }
        }

        public Polyline ToPolyline()
        {
            return new Polyline(new[] { Corner(0), Corner(1), Corner(2), Corner(3), Corner(0) });
        }

        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "R:{0} x {1}", Width, Height);
    }

    public struct Box
    {
        public Box(BoundingBox bbox)
        {
            Plane = Plane.WorldXY;
            X = new Interval(bbox.Min.X, bbox.Max.X);
            Y = new Interval(bbox.Min.Y, bbox.Max.Y);
            Z = new Interval(bbox.Min.Z, bbox.Max.Z);
        }

        public Plane Plane { get; set; }
        public Interval X { get; set; }
        public Interval Y { get; set; }
        public Interval Z { get; set; }
        public bool IsValid => Plane.IsValid && X.Length != 0 && Y.Length != 0 && Z.Length != 0;

        // Bottom four corners counter-clockwise from (X.Min, Y.Min, Z.Min), then the four above them.
        public Point3d[] GetCorners()
        {
            double[] zs = { Z.Min, Z.Max };
            Point3d[] c = new Point3d[8];
            for (int k = 0; k < 2; k++)
            {
                c[4 * k + 0] = Plane.PointAt(X.Min, Y.Min, zs[k]);
                c[4 * k + 1] = Plane.PointAt(X.Max, Y.Min, zs[k]);
                c[4 * k + 2] = Plane.PointAt(X.Max, Y.Max, zs[k]);
                c[4 * k + 3] = Plane.PointAt(X.Min, Y.Max, zs[k]);
            }
            return c;
        }

        public Brep ToBrep()
        {
            return IsValid ? Brep.CreateFromBox(GetCorners()) : null;
        }

        public Extrusion ToExtrusion()
        {
            if (!IsValid)
            {
                return null;
            }
            Point3d[] c = GetCorners();
            Polyline profile = new Polyline(new[] { c[0], c[1], c[2], c[3], c[0] });
            return new Extrusion(profile, Plane.ZAxis * (Z.Max - Z.Min), true);
        }

        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "Box: {0} x {1} x {2}", Math.Abs(X.Length), Math.Abs(Y.Length), Math.Abs(Z.Length));
    }
}
