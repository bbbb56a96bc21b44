// Stand-in for the CAD host's managed SDK (RhinoCommon): curves (line, polyline and arc curves).
using System;
using System.Collections.Generic;
using Rhino.DocObjects;

namespace Rhino.Geometry
{
    public abstract class Curve : GeometryBase
    {
        internal const double ZeroTolerance = 2.3283064365386963e-10;
        private Interval m_domain;
        private bool m_domainSet;

        public override ObjectType ObjectType => ObjectType.Curve;

        // Parameter interval; setting it reparameterizes linearly over the curve's own interval.
        public Interval Domain
        {
            get => m_domainSet ? m_domain : NaturalDomain;
            set
            {
                m_domain = value;
                m_domainSet = true;
            }
        }

        public Point3d PointAtStart => PointAt(Domain.T0);
        public Point3d PointAtEnd => PointAt(Domain.T1);
        public virtual bool IsClosed => GetLength() > 0 && PointAtStart.DistanceTo(PointAtEnd) <= ZeroTolerance;
        /// <summary>
        /// Validity here means only a positive length, unlike RhinoCommon's IsValid, which runs the
        /// curve's full data check.
        /// </summary>
        public override bool IsValid => GetLength() > 0;

        internal abstract Interval NaturalDomain { get; }
        internal abstract Point3d PointAtNatural(double s);
        internal abstract double LengthAtNatural(double s);
        internal abstract double NaturalAtLength(double length);

        // Points that fix the curve's shape (vertices of a polyline), used by the flatness tests.
        internal abstract IList<Point3d> ShapePoints { get; }

        private double ToNatural(double t) => NaturalDomain.ParameterAt(Domain.NormalizedParameterAt(t));
        private double FromNatural(double s) => Domain.ParameterAt(NaturalDomain.NormalizedParameterAt(s));

        public Point3d PointAt(double t) => PointAtNatural(ToNatural(t));

        public double GetLength() => LengthAtNatural(NaturalDomain.T1);

        public bool IsLinear() => IsLinear(ZeroTolerance);

        public virtual bool IsLinear(double tolerance)
        {
            Line chord = new Line(PointAtStart, PointAtEnd);
            if (chord.Length <= tolerance)
            {
                return false;
            }
            foreach (Point3d p in ShapePoints)
            {
                if (chord.DistanceTo(p, false) > tolerance)
                {
                    return false;
                }
            }
            return true;
        }

        public bool IsPlanar(double tolerance) => TryGetPlane(out Plane _, tolerance);

        // A linear curve lies in many planes; the one returned contains the line.
        public virtual bool TryGetPlane(out Plane plane, double tolerance)
        {
            plane = new Plane();
            if (IsLinear(tolerance))
            {
                Vector3d dir = PointAtEnd - PointAtStart;
                Vector3d y = new Vector3d();
                y.PerpendicularTo(dir);
                plane = new Plane(PointAtStart, dir, y);
                return true;
            }
            IList<Point3d> pts = ShapePoints;
            if (!Plane.FitPoints(pts, out plane))
            {
                return false;
            }
            foreach (Point3d p in pts)
            {
                if (Math.Abs(plane.DistanceTo(p)) > tolerance)
                {
                    return false;
                }
            }
            return true;
        }

        // Parameters that split the curve into segmentCount pieces of equal length.
        public double[] DivideByCount(int segmentCount, bool includeEnds)
        {
            if (segmentCount < 1 || !IsValid)
            {
                return null;
            }
            double total = GetLength();
            bool closed = IsClosed;
            List<double> result = new List<double>();
            int last = closed ? segmentCount - 1 : (includeEnds ? segmentCount : segmentCount - 1);
            for (int i = includeEnds ? 0 : 1; i <= last; i++)
            {
                result.Add(FromNatural(NaturalAtLength(total * i / segmentCount)));
            }
            return result.ToArray();
        }

        // Parameter at a length along the curve from its start.
        public bool LengthParameter(double segmentLength, out double t)
        {
            t = FromNatural(NaturalAtLength(Math.Max(0, Math.Min(GetLength(), segmentLength))));
            return segmentLength >= -ZeroTolerance && segmentLength <= GetLength() + 1e-9;
        }

        // Unit tangent, from the points just before and after t.
        public Vector3d TangentAt(double t)
        {
            // The tangent is a finite difference between points 1e-6 of the natural domain length
            // on either side of t, clamped at the domain ends, unlike RhinoCommon, which evaluates
            // the curve's first derivative. At a polyline vertex the two points fall on different
            // segments, so the result points between the two segment directions.
            Interval d = NaturalDomain;
            double s = ToNatural(t), h = 1e-6 * d.Length;
            Vector3d v = PointAtNatural(Math.Min(d.T1, s + h)) - PointAtNatural(Math.Max(d.T0, s - h));
            v.Unitize();
            return v;
        }

        public Curve DuplicateCurve() => (Curve)Duplicate();

        /// <summary>
        /// The accurate flag is ignored here: the box always spans the shape points, which is exact
        /// for lines and polylines. RhinoCommon uses the flag to choose between a tight box and a
        /// faster, possibly larger one.
        /// </summary>
        public override BoundingBox GetBoundingBox(bool accurate) => new BoundingBox(ShapePoints);

        protected Curve CopyDomain(Curve copy)
        {
            copy.m_domain = m_domain;
            copy.m_domainSet = m_domainSet;
            return copy;
        }

        // Cumulative length along a point sequence; shared by polyline-shaped curves.
        internal static double LengthAlong(IList<Point3d> pts, double s)
        {
            if (pts.Count < 2)
            {
                return 0;
            }
            s = Math.Max(0, Math.Min(pts.Count - 1, s));
            int i = Math.Min(pts.Count - 2, (int)Math.Floor(s));
            double sum = 0;
            for (int k = 0; k < i; k++)
            {
                sum += pts[k].DistanceTo(pts[k + 1]);
            }
            return sum + (s - i) * pts[i].DistanceTo(pts[i + 1]);
        }

        internal static double ParameterAlong(IList<Point3d> pts, double length)
        {
            double sum = 0;
            for (int k = 0; k + 1 < pts.Count; k++)
            {
                double seg = pts[k].DistanceTo(pts[k + 1]);
                if (sum + seg >= length && seg > 0)
                {
                    return k + (length - sum) / seg;
                }
                sum += seg;
            }
            return Math.Max(0, pts.Count - 1);
        }
    }

    public class LineCurve : Curve
    {
        public LineCurve(Line line)
        {
            Line = line;
        }

        public LineCurve(Point3d from, Point3d to)
            : this(new Line(from, to))
        {
        }

        public Line Line { get; set; }
        internal override Interval NaturalDomain => new Interval(0, Line.Length);
        internal override IList<Point3d> ShapePoints => new[] { Line.From, Line.To };
        internal override Point3d PointAtNatural(double s) => Line.Length > 0 ? Line.PointAt(s / Line.Length) : Line.From;
        internal override double LengthAtNatural(double s) => s;
        internal override double NaturalAtLength(double length) => length;

        protected override GeometryBase DuplicateShape() => CopyDomain(new LineCurve(Line));
        public override string ToString() => "Line-like Curve";
    }

    public class PolylineCurve : Curve
    {
        private readonly List<Point3d> m_points;

        public PolylineCurve(IEnumerable<Point3d> points)
        {
            m_points = new List<Point3d>(points);
        }

        public Polyline ToPolyline() => new Polyline(m_points);

        internal override Interval NaturalDomain => new Interval(0, Math.Max(0, m_points.Count - 1));
        internal override IList<Point3d> ShapePoints => m_points;
        internal override Point3d PointAtNatural(double s) => ToPolyline().PointAt(s);
        internal override double LengthAtNatural(double s) => LengthAlong(m_points, s);
        internal override double NaturalAtLength(double length) => ParameterAlong(m_points, length);

        protected override GeometryBase DuplicateShape() => CopyDomain(new PolylineCurve(m_points));
        public override string ToString() => "Polyline Curve";
    }

    public class ArcCurve : Curve
    {
        public ArcCurve(Arc arc)
        {
            Arc = arc;
        }

        public ArcCurve(Circle circle)
            : this(new Arc(circle, 2 * Math.PI))
        {
        }

        public Arc Arc { get; private set; }
        public bool IsCompleteCircle => Arc.IsCircle;
        public override bool IsClosed => Arc.IsCircle;

        internal override Interval NaturalDomain => Arc.AngleDomain;
        internal override Point3d PointAtNatural(double s) => Arc.PointAt(s);
        internal override double LengthAtNatural(double s) => (s - Arc.AngleDomain.T0) * Arc.Radius;
        internal override double NaturalAtLength(double length) => Arc.AngleDomain.T0 + length / Arc.Radius;

        internal override IList<Point3d> ShapePoints
        {
            get
            {
                Point3d[] pts = new Point3d[33];
                for (int i = 0; i < pts.Length; i++)
                {
                    pts[i] = Arc.PointAt(Arc.AngleDomain.ParameterAt(i / 32.0));
                }
                return pts;
            }
        }

        public override bool IsLinear(double tolerance) => false;

        public override bool TryGetPlane(out Plane plane, double tolerance)
        {
            plane = Arc.Plane;
            return Arc.IsValid;
        }

        public override BoundingBox GetBoundingBox(bool accurate) => Arc.BoundingBox;

        protected override GeometryBase DuplicateShape() => CopyDomain(new ArcCurve(Arc));
        public override string ToString() => IsCompleteCircle ? "Circle Curve" : "Arc Curve";
    }
}
