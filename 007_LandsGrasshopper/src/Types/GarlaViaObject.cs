using System;
using System.Collections.Generic;
using System.Linq;
using Quavevia.Grasshopper;
using Quavevia.Grasshopper.Types;
using Rhino;
using Rhino.DocObjects;
using Rhino.Geometry;

namespace Lands.Grasshopper.Types
{
    /// <summary>
    /// Base of the landscape objects: their curves, points and option live in its fields; a baked
    /// object is kept in the engine's table with the document objects it was baked into.
    /// </summary>
    public partial class GarlaViaObject : TB_Entity
    {
        protected List<Curve> mCurves = new List<Curve>();
        protected List<Point3d> mPoints = new List<Point3d>();
        protected TB_Option mOption;

        public GarlaViaObject()
        {
        }

        public GarlaViaObject(TbDbObjectId id) : base(id)
        {
        }

        protected GarlaViaObject(IEnumerable<Curve> curves, IEnumerable<Point3d> points, TB_Option option)
        {
            mCurves = curves.Where(c => c != null).Select(c => c.DuplicateCurve()).ToList();
            mPoints = points.ToList();
            mOption = option;
        }

        public List<Curve> Curves() { return mCurves.Select(c => c.DuplicateCurve()).ToList(); }
        public List<Point3d> Points() { return new List<Point3d>(mPoints); }
        public TB_Option Option() { return mOption; }

        // The landscape objects this one is made of (none unless a type says otherwise).
        public virtual List<GarlaViaObject> Parts() { return new List<GarlaViaObject>(); }

        public override bool IsValid => mCurves.Count + mPoints.Count > 0;
        public override bool IsObjectLoaded => mCurves.Count + mPoints.Count > 0;

        public override BoundingBox Boundingbox
        {
            get
            {
                BoundingBox box = BoundingBox.Empty;
                foreach (Curve c in mCurves)
                    box.Union(c.GetBoundingBox(true));
                foreach (Point3d p in mPoints)
                    box.Union(p);
                return box;
            }
        }

        // The object the engine holds under id, as a goo of its own type carrying that id.
        public static unsafe GarlaViaObject CreateLandsObject(TbDbObjectId id)
        {
            GarlaViaObject stored = Module1.GetLandsObject(id);
            if (stored == null)
                return null;
            GarlaViaObject obj = (GarlaViaObject)stored.Clone(null);
            obj.setObjectId(id);
            return obj;
        }

        // A document object that a landscape object was baked into.
        public static bool IsRelevantObject(RhinoObject pObject)
        {
            return pObject != null && Module1.GetLandsObject(Module1.FindLandsObject(pObject.Id)) != null;
        }

        protected virtual void LoadFrom(GarlaViaObject source)
        {
            mCurves = source.Curves();
            mPoints = source.Points();
            mOption = source.mOption;
        }

        // A referenced object takes its data from the landscape object baked into that document object.
        public override bool LoadGeometry(RhinoDoc pDoc)
        {
            RhinoObject o = mReferenceID == Guid.Empty || pDoc == null ? null : pDoc.Objects.Find(mReferenceID);
            GarlaViaObject source = IsRelevantObject(o) ? Module1.GetLandsObject(Module1.FindLandsObject(mReferenceID)) : null;
            if (source == null || !GetType().IsInstanceOfType(source))
                return false;
            LoadFrom(source);
            ClearCaches();
            return true;
        }

        // What a bake puts into the document: its curves, or its points when it has no curve.
        protected virtual List<GeometryBase> BakeShapes() => mCurves.Count > 0 ? mCurves.Cast<GeometryBase>().ToList() : mPoints.Select(p => (GeometryBase)new Point(p)).ToList();

        // Its shapes go into the document with the given attributes; the object is kept in the engine's
        // table under the ids of those objects, taken before they are added so that the document's add
        // events see a landscape object.
        public override bool BakeGeometry(RhinoDoc doc, ObjectAttributes att, out Guid obj_guid)
        {
            List<GeometryBase> shapes = BakeShapes();
            List<Guid> reserved = shapes.Select(g => Guid.NewGuid()).ToList();
            if (reserved.Count > 0)
                setObjectId(Module1.AddLandsObject((GarlaViaObject)Clone(null), reserved));
            ObjectAttributes a = att == null ? doc.CreateDefaultAttributes() : att.Duplicate();
            List<Guid> ids = shapes.Select((g, i) => { a.ObjectId = reserved[i]; return doc.Objects.Add(g, a); }).Where(g => g != Guid.Empty).ToList();
            obj_guid = ids.FirstOrDefault();
            return obj_guid != Guid.Empty;
        }

        // A curve as points in order; a closed curve ends on its start.
        internal static Point3d[] Poly(Curve c) => c is PolylineCurve p ? p.ToPolyline().ToArray() : c.DivideByCount(64, true).Select(c.PointAt).Concat(c.IsClosed ? new[] { c.PointAtStart } : new Point3d[0]).ToArray();

        // Even-odd test in plan against the points as a closed outline; a point on the outline is not inside.
        internal static bool Inside(Point3d[] poly, double x, double y)
        {
            bool inside = false;
            for (int i = 0, j = poly.Length - 1; i < poly.Length; j = i++)
                if (new Line(poly[j], poly[i]).DistanceTo(new Point3d(x, y, poly[i].Z), true) < 1e-9)
                    return false;
                else if ((poly[i].Y > y) != (poly[j].Y > y) && x < (poly[j].X - poly[i].X) * (y - poly[i].Y) / (poly[j].Y - poly[i].Y) + poly[i].X)
                    inside = !inside;
            return inside;
        }

        // Positions along a path: distribution 0 spreads numUnits over the whole path, 1 puts as many
        // as fit one separation apart, 2 puts numUnits one separation apart; the length left over goes
        // after them (alignment 0), on both sides (1) or before them (2); each position is moved
        // offset to the left of the path.
        protected static List<Point3d> PathPositions(Curve path, int numUnits, double separation, int alignment, double offset, int distribution)
        {
            List<Point3d> positions = new List<Point3d>();
            double length = path == null ? 0 : path.GetLength();
            int n = distribution == 1 ? (separation > 0 ? (int)Math.Floor(length / separation + 1e-9) + 1 : 0) : numUnits;
            double step = distribution != 0 ? separation : n > 1 ? length / (path.IsClosed ? n : n - 1) : 0;
            double start = Math.Max(0, length - (n - 1) * step) * (alignment == 1 ? 0.5 : alignment == 2 ? 1 : 0);
            for (int i = 0; i < n && start + i * step <= length + 1e-9; i++)
            {
                path.LengthParameter(start + i * step, out double t);
                Vector3d side = Vector3d.CrossProduct(Vector3d.ZAxis, path.TangentAt(t));
                side.Unitize();
                positions.Add(path.PointAt(t) + side * offset);
            }
            return positions;
        }

        // Plants of the given options, taken in turn, at the given positions.
        protected static List<GarlaViaObject> PlantsAt(List<Point3d> positions, List<GarlaViaPlantOption> options)
        {
            List<GarlaViaObject> plants = new List<GarlaViaObject>();
            for (int i = 0; i < positions.Count; i++)
                plants.Add(new GarlaViaPlant(positions[i], options == null || options.Count == 0 ? new GarlaViaPlantOption() : options[i % options.Count]));
            return plants;
        }
    }
}
