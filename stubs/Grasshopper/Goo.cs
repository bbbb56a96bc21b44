// Stand-in for Grasshopper's data types (Grasshopper.Kernel.Types): goo wrappers around values
// and RhinoCommon geometry, with the conversions (CastFrom/CastTo) between them, preview, bake
// and serialization.
using System;
using System.Collections.Generic;
using Color = System.Drawing.Color;
using System.Globalization;
using System.Linq;
using GH_IO.Serialization;
using Rhino;
using Rhino.DocObjects;
using Rhino.Geometry;

namespace Grasshopper.Kernel.Types
{
    public abstract class GH_Goo<T> : IGH_Goo
    {
        protected T m_value;

        protected GH_Goo()
        {
        }

        protected GH_Goo(T value)
        {
            m_value = value;
        }

        public virtual T Value
        {
            get => m_value;
            set => m_value = value;
        }
        public abstract string TypeName { get; }
        public abstract IGH_Goo Duplicate();
        public virtual object ScriptVariable() => m_value;
        public override string ToString() => m_value == null ? "Null " + TypeName : m_value.ToString();

        public virtual bool CastFrom(object source) => false;

        public virtual bool CastTo<Q>(ref Q target)
        {
            if (m_value is Q q)
            {
                target = q;
                return true;
            }
            object converted = GooCast.Convert(m_value, typeof(Q));
            if (converted != null)
            {
                target = (Q)converted;
                return true;
            }
            return false;
        }

        public virtual bool Write(GH_IWriter writer) => true;
        public virtual bool Read(GH_IReader reader) => true;

        protected static object Raw(object source) => source is IGH_Goo goo ? goo.ScriptVariable() : source;
    }

    internal static class GooCast
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        internal static bool ToDouble(object raw, out double value)
        {
            value = 0;
            switch (raw)
            {
                case double d:
                    value = d;
                    return true;
                case int i:
                    value = i;
                    return true;
                case bool b:
                    value = b ? 1 : 0;
                    return true;
                case string s:
                    return double.TryParse(s.Trim(), NumberStyles.Float, Inv, out value);
            }
            return false;
        }

        internal static bool ToBool(object raw, out bool value)
        {
            value = false;
            switch (raw)
            {
                case bool b:
                    value = b;
                    return true;
                case int i:
                    value = i != 0;
                    return true;
                case double d:
                    value = d != 0;
                    return true;
                case string s:
                    switch (s.Trim().ToLowerInvariant())
                    {
                        case "true": case "yes": case "1": value = true; return true;
                        case "false": case "no": case "0": value = false; return true;
                    }
                    return false;
            }
            return false;
        }

        internal static string ToText(object raw)
        {
            switch (raw)
            {
                case null:
                    return null;
                case string s:
                    return s;
                case IFormattable f:
                    return f.ToString(null, Inv);
            }
            return raw.ToString();
        }

        internal static Curve ToCurve(object raw)
        {
            switch (raw)
            {
                case Curve c:
                    return c;
                case Line l:
                    return new LineCurve(l);
                case Polyline p:
                    return new PolylineCurve(p);
                case Circle c:
                    return new ArcCurve(c);
                case Arc a:
                    return new ArcCurve(a);
                case Rectangle3d r:
                    return new PolylineCurve(r.ToPolyline());
            }
            return null;
        }

        internal static Brep ToBrep(object raw)
        {
            switch (raw)
            {
                case Brep b:
                    return b;
                case Extrusion e:
                    return e.ToBrep();
                case Box x:
                    return x.ToBrep();
                case BrepFace f:
                    return f.Brep;
            }
            return null;
        }

        internal static object Convert(object raw, Type type)
        {
            if (raw == null)
            {
                return null;
            }
            if (type == typeof(double))
            {
                return ToDouble(raw, out double d) ? (object)d : null;
            }
            if (type == typeof(int))
            {
                return ToDouble(raw, out double d) ? (object)(int)Math.Round(d) : null;
            }
            if (type == typeof(bool))
            {
                return ToBool(raw, out bool b) ? (object)b : null;
            }
            if (type == typeof(string))
            {
                return ToText(raw);
            }
            if (type == typeof(Curve))
            {
                return ToCurve(raw);
            }
            if (type == typeof(Brep))
            {
                return ToBrep(raw);
            }
            if (type == typeof(GeometryBase))
            {
                return (object)ToCurve(raw) ?? ToBrep(raw);
            }
            if (type == typeof(Point3d) && raw is Point p)
            {
                return p.Location;
            }
            if (type == typeof(Line) && raw is Curve c && c.IsLinear())
            {
                return new Line(c.PointAtStart, c.PointAtEnd);
            }
            return null;
        }
    }

    public abstract class GH_GeometricGoo<T> : GH_Goo<T>, IGH_GeometricGoo, IGH_PreviewData, IGH_BakeAwareData
    {
        protected GH_GeometricGoo()
        {
        }

        protected GH_GeometricGoo(T value) : base(value)
        {
        }

        public Guid ReferenceID { get; set; }
        public bool IsReferencedGeometry => ReferenceID != Guid.Empty;
        public bool IsGeometryLoaded => m_value != null;
        public abstract BoundingBox Boundingbox { get; }
        public BoundingBox ClippingBox => Boundingbox;

        protected virtual GeometryBase Geometry => m_value as GeometryBase;

        public abstract IGH_GeometricGoo DuplicateGeometry();
        public override IGH_Goo Duplicate() => DuplicateGeometry();

        public bool LoadGeometry() => LoadGeometry(RhinoDoc.ActiveDoc);

        public virtual bool LoadGeometry(RhinoDoc doc)
        {
            RhinoObject obj = doc?.Objects.Find(ReferenceID);
            return obj != null && CastFrom(obj.Geometry);
        }

        /// <summary>
        /// Here every geometric goo that does not override this method draws only its bounding box,
        /// and a point draws a box with no size; Grasshopper's goo types draw their own geometry,
        /// such as the point, curve or edges.
        /// </summary>
        public virtual void DrawViewportWires(GH_PreviewWireArgs args)
        {
            if (Boundingbox.IsValid)
            {
                args.Pipeline.DrawBox(Boundingbox, args.Color, args.Thickness);
            }
        }

        /// <summary>
        /// This is empty, so no geometric goo in this stub shows shaded meshes; in Grasshopper,
        /// types such as GH_Brep and GH_Mesh draw their shaded geometry here.
        /// </summary>
        public virtual void DrawViewportMeshes(GH_PreviewMeshArgs args)
        {
        }

        public virtual bool BakeGeometry(RhinoDoc doc, ObjectAttributes att, out Guid obj_guid)
        {
            obj_guid = Guid.Empty;
            GeometryBase geometry = Geometry;
            if (geometry == null)
            {
                return false;
            }
            obj_guid = doc.Objects.Add(geometry.Duplicate(), att);
            return obj_guid != Guid.Empty;
        }

        protected IGH_GeometricGoo Copy(GH_GeometricGoo<T> copy)
        {
            copy.ReferenceID = ReferenceID;
            return copy;
        }

        protected static BoundingBox BoxOf(GeometryBase g) => g == null ? BoundingBox.Empty : g.GetBoundingBox(true);
    }

    public class GH_String : GH_Goo<string>
    {
        public GH_String() : base("")
        {
        }

        public GH_String(string value) : base(value)
        {
        }

        public override string TypeName => "Text";
        public override string ToString() => m_value ?? "";
        public override IGH_Goo Duplicate() => new GH_String(m_value);

        public override bool CastFrom(object source)
        {
            object raw = Raw(source);
            if (raw is string || raw is IFormattable || raw is bool)
            {
                m_value = GooCast.ToText(raw);
                return true;
            }
            if (source is IGH_Goo goo)
            {
                m_value = goo.ToString();
                return true;
            }
            return false;
        }

        public override bool Write(GH_IWriter writer)
        {
            writer.SetString("V", m_value);
            return true;
        }

        public override bool Read(GH_IReader reader)
        {
            m_value = reader.GetString("V");
            return true;
        }
    }

    public class GH_Number : GH_Goo<double>
    {
        public GH_Number()
        {
        }

        public GH_Number(double value) : base(value)
        {
        }
        public override string TypeName => "Number";
        public override string ToString() => m_value.ToString(CultureInfo.InvariantCulture);
        public override IGH_Goo Duplicate() => new GH_Number(m_value);

        public override bool CastFrom(object source)
        {
            if (GooCast.ToDouble(Raw(source), out double d))
            {
                m_value = d;
                return true;
            }
            return false;
        }

        public override bool Write(GH_IWriter writer)
        {
            writer.SetDouble("V", m_value);
            return true;
        }

        public override bool Read(GH_IReader reader)
        {
            m_value = reader.GetDouble("V");
            return true;
        }
    }

    public class GH_Integer : GH_Goo<int>
    {
        public GH_Integer()
        {
        }

        public GH_Integer(int value) : base(value)
        {
        }
        public override string TypeName => "Integer";
        public override string ToString() => m_value.ToString(CultureInfo.InvariantCulture);
        public override IGH_Goo Duplicate() => new GH_Integer(m_value);

        public override bool CastFrom(object source)
        {
            if (GooCast.ToDouble(Raw(source), out double d))
            {
                m_value = (int)Math.Round(d);
                return true;
            }
            return false;
        }

        public override bool Write(GH_IWriter writer)
        {
            writer.SetInt32("V", m_value);
            return true;
        }

        public override bool Read(GH_IReader reader)
        {
            m_value = reader.GetInt32("V");
            return true;
        }
    }

    public class GH_Boolean : GH_Goo<bool>
    {
        public GH_Boolean()
        {
        }

        public GH_Boolean(bool value) : base(value)
        {
        }
        public override string TypeName => "Boolean";
        public override string ToString() => m_value ? "True" : "False";
        public override IGH_Goo Duplicate() => new GH_Boolean(m_value);

        public override bool CastFrom(object source)
        {
            if (GooCast.ToBool(Raw(source), out bool b))
            {
                m_value = b;
                return true;
            }
            return false;
        }

        public override bool Write(GH_IWriter writer)
        {
            writer.SetBoolean("V", m_value);
            return true;
        }

        public override bool Read(GH_IReader reader)
        {
            m_value = reader.GetBoolean("V");
            return true;
        }
    }

    public class GH_Colour : GH_Goo<Color>
    {
        public GH_Colour()
        {
        }

        public GH_Colour(Color value) : base(value)
        {
        }
        public override string TypeName => "Colour";
        public override string ToString() => string.Format("{0},{1},{2},{3}", m_value.A, m_value.R, m_value.G, m_value.B);
        public override IGH_Goo Duplicate() => new GH_Colour(m_value);

        public override bool CastFrom(object source)
        {
            object raw = Raw(source);
            if (raw is Color c)
            {
                m_value = c;
                return true;
            }
            if (raw is int argb)
            {
                m_value = Color.FromArgb(argb);
                return true;
            }
            if (raw is string s)
            {
                int[] v = s.Split(',').Select(x => int.TryParse(x.Trim(), out int n) ? n : -1).ToArray();
                if (v.Length >= 3 && v.All(n => n >= 0 && n <= 255))
                {
                    m_value = v.Length == 4 ? Color.FromArgb(v[0], v[1], v[2], v[3]) : Color.FromArgb(v[0], v[1], v[2]);
                    return true;
                }
                m_value = Color.FromName(s.Trim());
                return m_value.IsKnownColor;
            }
            return false;
        }

        public override bool Write(GH_IWriter writer)
        {
            writer.SetInt32("ARGB", m_value.ToArgb());
            return true;
        }

        public override bool Read(GH_IReader reader)
        {
            m_value = Color.FromArgb(reader.GetInt32("ARGB"));
            return true;
        }
    }

    public class GH_Transform : GH_Goo<Transform>
    {
        public GH_Transform()
        {
        }

        public GH_Transform(Transform value) : base(value)
        {
        }
        public override string TypeName => "Transform";
        public override IGH_Goo Duplicate() => new GH_Transform(m_value);

        public override bool CastFrom(object source)
        {
            if (Raw(source) is Transform t)
            {
                m_value = t;
                return true;
            }
            return false;
        }
    }

    public class GH_ObjectWrapper : GH_Goo<object>
    {
        public GH_ObjectWrapper()
        {
        }

        public GH_ObjectWrapper(object value) : base(value)
        {
        }

        public override string TypeName => m_value == null ? "Null" : m_value.GetType().Name;
        public override IGH_Goo Duplicate() => new GH_ObjectWrapper(m_value);

        public override bool CastFrom(object source)
        {
            m_value = Raw(source);
            return true;
        }
    }

    public class GH_Point : GH_GeometricGoo<Point3d>
    {
        public GH_Point()
        {
        }

        public GH_Point(Point3d value) : base(value)
        {
        }
        public override string TypeName => "Point";
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "{{{0}, {1}, {2}}}", m_value.X, m_value.Y, m_value.Z);
        public override BoundingBox Boundingbox => new BoundingBox(m_value, m_value);
        protected override GeometryBase Geometry => new Point(m_value);
        public override IGH_GeometricGoo DuplicateGeometry() => Copy(new GH_Point(m_value));

        public override bool CastFrom(object source)
        {
            switch (Raw(source))
            {
                case Point3d p:
                    m_value = p;
                    return true;
                case Point p:
                    m_value = p.Location;
                    return true;
                case Vector3d v:
                    m_value = new Point3d(v.X, v.Y, v.Z);
                    return true;
                case string s:
                    double[] c = s.Trim('(', ')', '{', '}', ' ').Split(',').Select(x => double.TryParse(x.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out double d) ? d : double.NaN).ToArray();
                    if (c.Length == 3 && !c.Any(double.IsNaN))
                    {
                        m_value = new Point3d(c[0], c[1], c[2]);
                        return true;
                    }
                    return false;
            }
            return false;
        }

        public override bool Write(GH_IWriter writer)
        {
            writer.SetDouble("X", m_value.X);
            writer.SetDouble("Y", m_value.Y);
            writer.SetDouble("Z", m_value.Z);
            return true;
        }

        public override bool Read(GH_IReader reader)
        {
            m_value = new Point3d(reader.GetDouble("X"), reader.GetDouble("Y"), reader.GetDouble("Z"));
            return true;
        }
    }

    public class GH_Vector : GH_GeometricGoo<Vector3d>
    {
        public GH_Vector()
        {
        }

        public GH_Vector(Vector3d value) : base(value)
        {
        }
        public override string TypeName => "Vector";
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "{{{0}, {1}, {2}}}", m_value.X, m_value.Y, m_value.Z);
        public override BoundingBox Boundingbox => new BoundingBox(new[] { Point3d.Origin, new Point3d(m_value.X, m_value.Y, m_value.Z) });
        public override IGH_GeometricGoo DuplicateGeometry() => Copy(new GH_Vector(m_value));

        public override bool CastFrom(object source)
        {
            switch (Raw(source))
            {
                case Vector3d v:
                    m_value = v;
                    return true;
                case Point3d p:
                    m_value = new Vector3d(p.X, p.Y, p.Z);
                    return true;
            }
            return false;
        }

        public override bool Write(GH_IWriter writer)
        {
            writer.SetDouble("X", m_value.X);
            writer.SetDouble("Y", m_value.Y);
            writer.SetDouble("Z", m_value.Z);
            return true;
        }

        public override bool Read(GH_IReader reader)
        {
            m_value = new Vector3d(reader.GetDouble("X"), reader.GetDouble("Y"), reader.GetDouble("Z"));
            return true;
        }
    }

    public class GH_Plane : GH_GeometricGoo<Plane>
    {
        public GH_Plane()
        {
            m_value = Plane.WorldXY;
        }

        public GH_Plane(Plane value) : base(value)
        {
        }
        public override string TypeName => "Plane";
        public override BoundingBox Boundingbox => new BoundingBox(m_value.Origin, m_value.Origin);
        public override IGH_GeometricGoo DuplicateGeometry() => Copy(new GH_Plane(m_value));

        public override bool CastFrom(object source)
        {
            switch (Raw(source))
            {
                case Plane p:
                    m_value = p;
                    return true;
                case Circle c:
                    m_value = c.Plane;
                    return true;
                case Rectangle3d r:
                    m_value = r.Plane;
                    return true;
                case Point3d o:
                    m_value = new Plane(o, new Vector3d(0, 0, 1));
                    return true;
            }
            return false;
        }

        public override bool Write(GH_IWriter writer)
        {
            WritePlane(writer, "", m_value);
            return true;
        }

        public override bool Read(GH_IReader reader)
        {
            m_value = ReadPlane(reader, "");
            return true;
        }

        internal static void WritePlane(GH_IWriter w, string key, Plane p)
        {
            double[] v = { p.Origin.X, p.Origin.Y, p.Origin.Z, p.XAxis.X, p.XAxis.Y, p.XAxis.Z, p.YAxis.X, p.YAxis.Y, p.YAxis.Z };
            w.SetString(key + "Plane", string.Join(" ", v.Select(x => x.ToString("R", CultureInfo.InvariantCulture))));
        }

        internal static Plane ReadPlane(GH_IReader r, string key)
        {
            double[] v = r.GetString(key + "Plane").Split(' ').Select(x => double.Parse(x, CultureInfo.InvariantCulture)).ToArray();
            return new Plane(new Point3d(v[0], v[1], v[2]), new Vector3d(v[3], v[4], v[5]), new Vector3d(v[6], v[7], v[8]));
        }
    }

    public class GH_Line : GH_GeometricGoo<Line>
    {
        public GH_Line()
        {
        }

        public GH_Line(Line value) : base(value)
        {
        }
        public override string TypeName => "Line";
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "Line (L:{0})", m_value.Length);
        public override BoundingBox Boundingbox => m_value.BoundingBox;
        protected override GeometryBase Geometry => new LineCurve(m_value);
        public override IGH_GeometricGoo DuplicateGeometry() => Copy(new GH_Line(m_value));

        public override bool CastFrom(object source)
        {
            switch (Raw(source))
            {
                case Line l:
                    m_value = l;
                    return true;
                case LineCurve c:
                    m_value = c.Line;
                    return true;
                case Curve c when c.IsLinear():
                    m_value = new Line(c.PointAtStart, c.PointAtEnd);
                    return true;
            }
            return false;
        }

        public override bool Write(GH_IWriter writer)
        {
            GH_Curve.WritePoints(writer, new[] { m_value.From, m_value.To });
            return true;
        }

        public override bool Read(GH_IReader reader)
        {
            Point3d[] p = GH_Curve.ReadPoints(reader);
            m_value = new Line(p[0], p[1]);
            return true;
        }
    }

    public class GH_Circle : GH_GeometricGoo<Circle>
    {
        public GH_Circle()
        {
        }

        public GH_Circle(Circle value) : base(value)
        {
        }
        public override string TypeName => "Circle";
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "Circle (R:{0})", m_value.Radius);
        public override BoundingBox Boundingbox => m_value.BoundingBox;
        protected override GeometryBase Geometry => new ArcCurve(m_value);
        public override IGH_GeometricGoo DuplicateGeometry() => Copy(new GH_Circle(m_value));

        public override bool CastFrom(object source)
        {
            if (Raw(source) is Circle c)
            {
                m_value = c;
                return true;
            }
            return false;
        }

        public override bool Write(GH_IWriter writer)
        {
            GH_Plane.WritePlane(writer, "", m_value.Plane);
            writer.SetDouble("Radius", m_value.Radius);
            return true;
        }

        public override bool Read(GH_IReader reader)
        {
            m_value = new Circle(GH_Plane.ReadPlane(reader, ""), reader.GetDouble("Radius"));
            return true;
        }
    }

    public class GH_Arc : GH_GeometricGoo<Arc>
    {
        public GH_Arc()
        {
        }

        public GH_Arc(Arc value) : base(value)
        {
        }
        public override string TypeName => "Arc";
        public override BoundingBox Boundingbox => m_value.BoundingBox;
        protected override GeometryBase Geometry => new ArcCurve(m_value);
        public override IGH_GeometricGoo DuplicateGeometry() => Copy(new GH_Arc(m_value));

        public override bool CastFrom(object source)
        {
            if (Raw(source) is Arc a)
            {
                m_value = a;
                return true;
            }
            return false;
        }
    }

    public class GH_Rectangle : GH_GeometricGoo<Rectangle3d>
    {
        public GH_Rectangle()
        {
        }

        public GH_Rectangle(Rectangle3d value) : base(value)
        {
        }
        public override string TypeName => "Rectangle";
        public override BoundingBox Boundingbox => new BoundingBox(m_value.ToPolyline());
        protected override GeometryBase Geometry => new PolylineCurve(m_value.ToPolyline());
        public override IGH_GeometricGoo DuplicateGeometry() => Copy(new GH_Rectangle(m_value));

        public override bool CastFrom(object source)
        {
            if (Raw(source) is Rectangle3d r)
            {
                m_value = r;
                return true;
            }
            return false;
        }
    }

    public class GH_Box : GH_GeometricGoo<Box>
    {
        public GH_Box()
        {
        }

        public GH_Box(Box value) : base(value)
        {
        }
        public override string TypeName => "Box";
        public override BoundingBox Boundingbox => new BoundingBox(m_value.GetCorners());
        protected override GeometryBase Geometry => m_value.ToBrep();
        public override IGH_GeometricGoo DuplicateGeometry() => Copy(new GH_Box(m_value));

        public override bool CastFrom(object source)
        {
            switch (Raw(source))
            {
                case Box b:
                    m_value = b;
                    return true;
                case BoundingBox bb:
                    m_value = new Box(bb);
                    return true;
            }
            return false;
        }
    }

    public class GH_Curve : GH_GeometricGoo<Curve>
    {
        public GH_Curve()
        {
        }

        public GH_Curve(Curve value) : base(value)
        {
        }
        public override string TypeName => "Curve";
        public override string ToString() => m_value == null ? "Null Curve" : m_value.ToString();
        public override BoundingBox Boundingbox => BoxOf(m_value);
        public override IGH_GeometricGoo DuplicateGeometry() => Copy(new GH_Curve(m_value?.DuplicateCurve()));

        public override bool CastFrom(object source)
        {
            Curve c = GooCast.ToCurve(Raw(source));
            if (c == null)
            {
                return false;
            }
            m_value = c;
            return true;
        }

        /// <summary>
        /// Only LineCurve, PolylineCurve and ArcCurve values are stored. Any other curve, or a null
        /// value, writes nothing and still returns true, so Read later finds no "Kind" entry and
        /// leaves the value unchanged. Grasshopper's GH_Curve serializes any curve.
        /// </summary>
        public override bool Write(GH_IWriter writer)
        {
            switch (m_value)
            {
                case LineCurve l:
                    writer.SetString("Kind", "line");
                    WritePoints(writer, new[] { l.Line.From, l.Line.To });
                    break;
                case PolylineCurve p:
                    writer.SetString("Kind", "polyline");
                    WritePoints(writer, p.ToPolyline());
                    break;
                case ArcCurve a:
                    writer.SetString("Kind", "arc");
                    GH_Plane.WritePlane(writer, "", a.Arc.Plane);
                    writer.SetDouble("Radius", a.Arc.Radius);
                    writer.SetDouble("A0", a.Arc.AngleDomain.T0);
                    writer.SetDouble("A1", a.Arc.AngleDomain.T1);
                    break;
            }
            return true;
        }

        public override bool Read(GH_IReader reader)
        {
            switch (reader.ItemExists("Kind") ? reader.GetString("Kind") : null)
            {
                case "line":
                    Point3d[] p = ReadPoints(reader);
                    m_value = new LineCurve(p[0], p[1]);
                    break;
                case "polyline":
                    m_value = new PolylineCurve(ReadPoints(reader));
                    break;
                case "arc":
                    Circle circle = new Circle(GH_Plane.ReadPlane(reader, ""), reader.GetDouble("Radius"));
                    m_value = new ArcCurve(new Arc(circle, new Interval(reader.GetDouble("A0"), reader.GetDouble("A1"))));
                    break;
            }
            return true;
        }

        internal static void WritePoints(GH_IWriter writer, IEnumerable<Point3d> points)
        {
            writer.SetString("Points", string.Join(" ", points.SelectMany(p => new[] { p.X, p.Y, p.Z }).Select(x => x.ToString("R", CultureInfo.InvariantCulture))));
        }

        internal static Point3d[] ReadPoints(GH_IReader reader)
        {
            double[] v = reader.GetString("Points").Split(' ').Select(x => double.Parse(x, CultureInfo.InvariantCulture)).ToArray();
            return Enumerable.Range(0, v.Length / 3).Select(i => new Point3d(v[3 * i], v[3 * i + 1], v[3 * i + 2])).ToArray();
        }
    }

    /// <summary>
    /// GH_Brep has no Write or Read override, so it falls back to the base methods, which store
    /// nothing and return true, and reading leaves the value unchanged; Grasshopper's GH_Brep
    /// serializes the brep itself.
    /// </summary>
    public class GH_Brep : GH_GeometricGoo<Brep>
    {
        public GH_Brep()
        {
        }

        public GH_Brep(Brep value) : base(value)
        {
        }

        public override string TypeName => "Brep";
        public override string ToString() => m_value == null ? "Null Brep" : (m_value.IsSolid ? "Closed Brep" : "Open Brep");
        public override BoundingBox Boundingbox => BoxOf(m_value);
        public override IGH_GeometricGoo DuplicateGeometry() => Copy(new GH_Brep((Brep)m_value?.Duplicate()));

        public override bool CastFrom(object source)
        {
            Brep b = GooCast.ToBrep(Raw(source));
            if (b == null)
            {
                return false;
            }
            m_value = b;
            return true;
        }
    }

    public class GH_Surface : GH_GeometricGoo<Brep>
    {
        public GH_Surface()
        {
        }

        public GH_Surface(Brep value) : base(value)
        {
        }

        public override string TypeName => "Surface";
        /// <summary>
        /// Any brep with one face is reported as untrimmed here, even when that face is trimmed,
        /// unlike Grasshopper, which reports trimmed surfaces as such.
        /// </summary>
        public override string ToString() => m_value == null ? "Null Surface" : "Untrimmed Surface";
        public override BoundingBox Boundingbox => BoxOf(m_value);
        public override IGH_GeometricGoo DuplicateGeometry() => Copy(new GH_Surface((Brep)m_value?.Duplicate()));

        public override bool CastFrom(object source)
        {
            Brep b = GooCast.ToBrep(Raw(source));
            if (b == null || b.Faces.Count() != 1)
            {
                return false;
            }
            m_value = b;
            return true;
        }
    }

    /// <summary>
    /// GH_Mesh has no Write or Read override either, so no mesh data is stored in an archive or
    /// read back from one, unlike Grasshopper's GH_Mesh, which serializes the mesh.
    /// </summary>
    public class GH_Mesh : GH_GeometricGoo<Mesh>
    {
        public GH_Mesh()
        {
        }

        public GH_Mesh(Mesh value) : base(value)
        {
        }

        public override string TypeName => "Mesh";
        public override string ToString() => m_value == null ? "Null Mesh" : string.Format("Mesh (V:{0} F:{1})", m_value.Vertices.Count(), m_value.Faces.Count());
        public override BoundingBox Boundingbox => BoxOf(m_value);
        public override IGH_GeometricGoo DuplicateGeometry() => Copy(new GH_Mesh((Mesh)m_value?.Duplicate()));

        public override bool CastFrom(object source)
        {
            if (Raw(source) is Mesh m)
            {
                m_value = m;
                return true;
            }
            return false;
        }
    }

    public class GH_Extrusion : GH_GeometricGoo<Extrusion>
    {
        public GH_Extrusion()
        {
        }

        public GH_Extrusion(Extrusion value) : base(value)
        {
        }

        public override string TypeName => "Extrusion";
        public override string ToString() => m_value == null ? "Null Extrusion" : "Extrusion";
        public override BoundingBox Boundingbox => BoxOf(m_value);
        public override IGH_GeometricGoo DuplicateGeometry() => Copy(new GH_Extrusion((Extrusion)m_value?.Duplicate()));

        public override bool CastFrom(object source)
        {
            switch (Raw(source))
            {
                case Extrusion e:
                    m_value = e;
                    return true;
                case Box b:
                    m_value = b.ToExtrusion();
                    return true;
            }
            return false;
        }
    }

    public class GH_SubD : GH_GeometricGoo<SubD>
    {
        public GH_SubD()
        {
        }

        public GH_SubD(SubD value) : base(value)
        {
        }

        public override string TypeName => "SubD";
        public override BoundingBox Boundingbox => BoxOf(m_value);
        public override IGH_GeometricGoo DuplicateGeometry() => Copy(new GH_SubD((SubD)m_value?.Duplicate()));

        public override bool CastFrom(object source)
        {
            if (Raw(source) is SubD s)
            {
                m_value = s;
                return true;
            }
            return false;
        }
    }

    public class GH_GeometryGroup : GH_GeometricGoo<List<IGH_GeometricGoo>>
    {
        public GH_GeometryGroup() : base(new List<IGH_GeometricGoo>())
        {
        }

        public List<IGH_GeometricGoo> Objects => m_value;
        public override string TypeName => "Group";
        public override string ToString() => string.Format("Group ({0} objects)", m_value.Count);

        public override BoundingBox Boundingbox
        {
            get
            {
                BoundingBox box = BoundingBox.Empty;
                foreach (IGH_GeometricGoo g in m_value)
                {
                    box.Union(g.Boundingbox);
                }
                return box;
            }
        }

        public override IGH_GeometricGoo DuplicateGeometry()
        {
            GH_GeometryGroup copy = new GH_GeometryGroup();
            copy.m_value.AddRange(m_value.Select(g => g.DuplicateGeometry()));
            return Copy(copy);
        }

        public override bool BakeGeometry(RhinoDoc doc, ObjectAttributes att, out Guid obj_guid)
        {
            obj_guid = Guid.Empty;
            foreach (IGH_BakeAwareData g in m_value.OfType<IGH_BakeAwareData>())
            {
                g.BakeGeometry(doc, att, out obj_guid);
            }
            return obj_guid != Guid.Empty;
        }
    }
}
