// Stand-in for the CAD host's managed SDK (RhinoCommon): lines and polylines.
using System;
using System.Collections.Generic;
using System.Globalization;
using Rhino.Collections;

namespace Rhino.Geometry
{
    public struct Line
    {
        public Line(Point3d from, Point3d to)
        {
            From = from;
            To = to;
        }

        public Point3d From { get; set; }
        public Point3d To { get; set; }
        public double Length => From.DistanceTo(To);
        public Vector3d Direction => To - From;
        public BoundingBox BoundingBox => new BoundingBox(new[] { From, To });

        public Point3d PointAt(double t)
        {
            return From + (To - From) * t;
        }

        public double ClosestParameter(Point3d point)
        {
            Vector3d d = Direction;
            double dd = d * d;
            return dd <= 0 ? 0.0 : ((point - From) * d) / dd;
        }

        public double DistanceTo(Point3d point, bool limitToFiniteSegment)
        {
            double t = ClosestParameter(point);
            if (limitToFiniteSegment)
            {
                t = Math.Max(0.0, Math.Min(1.0, t));
            }
            return point.DistanceTo(PointAt(t));
        }

        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "{0},{1}", From, To);
    }

    public class Polyline : Point3dList
    {
        public Polyline(IEnumerable<Point3d> points)
            : base(points)
        {
        }

        public int SegmentCount => Math.Max(0, Count - 1);

        public Line SegmentAt(int index)
        {
            return new Line(this[index], this[index + 1]);
        }

        // Parameter i + f lies on segment i at fraction f.
        public Point3d PointAt(double t)
        {
            if (Count == 0)
            {
                return Point3d.Origin;
            }
            if (Count == 1)
            {
                return this[0];
            }
            int i = (int)Math.Floor(t);
            i = Math.Max(0, Math.Min(SegmentCount - 1, i));
            return SegmentAt(i).PointAt(t - i);
        }
    }
}

namespace Rhino.Collections
{
    using Rhino.Geometry;

    /// <summary>
    /// Derives from List&lt;Point3d&gt; here, while RhinoCommon's Point3dList derives from its own
    /// RhinoList&lt;Point3d&gt;.
    /// </summary>
    public class Point3dList : List<Point3d>
    {
        public Point3dList(IEnumerable<Point3d> points)
            : base(points)
        {
        }
    }
}
