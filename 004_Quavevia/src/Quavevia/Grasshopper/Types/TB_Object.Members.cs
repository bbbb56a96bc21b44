/*
 * Wraps Rhino document content as Grasshopper data. TB_Object holds two ids: a native object id
 * kept as a number, and a document object Guid. Entity subclasses read their geometry from the
 * document object that Guid names; blocks read theirs from the block table, where the id value is
 * the definition index plus one. Block references keep a definition id and a placement that
 * InstanceXform turns into one transform for bounding and baking, and hatches keep outer and inner
 * loops plus an option from which ComputeWires draws pattern lines. ReferenceID must be set before
 * LoadGeometry can read a document object, and several steps use the active document.
 */
using System;
using Grasshopper.Kernel.Types;
using Rhino;
using Rhino.DocObjects;
using Rhino.Geometry;
using System.Collections.Generic;
using System.Linq;

namespace Quavevia.Grasshopper.Types
{
    public abstract partial class TB_Object
    {
        protected TB_Object() { }
        protected TB_Object(ulong handle) { ReferenceHandle = handle; }
        /// <summary>
        /// Keeps only the id's numeric value, read through Module1, as mObjectId; TB_Block reads
        /// that value back as a block table index plus one.
        /// </summary>
        protected unsafe TB_Object(TbDbObjectId id) { mObjectId = (IntPtr)(long)Module1.ReadObjectIdValue(&id); }
        protected TB_Object(Guid uuid) { mReferenceID = uuid; }

        public virtual string TypeName => GetType().Name;
        public virtual bool IsValid => true;
        public virtual string IsValidWhyNot => string.Empty;
        /// <summary>
        /// An object counts as loaded as soon as it holds a nonzero object id.
        /// </summary>
        public virtual bool IsObjectLoaded => mObjectId != IntPtr.Zero;
        public override string ToString() => TypeName;

        public virtual bool CastFrom(object source) { return false; }
        /// <summary>
        /// The base class loads nothing and just reports whether an object id is already held.
        /// </summary>
        public virtual bool LoadObject(RhinoDoc pDoc) { return IsObjectLoaded; }

        // Copies this object's ids into pTarget, or into a new shallow copy when pTarget is null.
        public virtual TB_Object Clone(TB_Object pTarget)
        {
            if (pTarget == null)
                return (TB_Object)MemberwiseClone();
            // Only the two ids are copied into an existing target; its other fields keep their
            // values.
            pTarget.mObjectId = mObjectId;
            pTarget.mReferenceID = mReferenceID;
            return pTarget;
        }

        /// <summary>
        /// The base class has nothing to bake, so it reports failure with an empty id.
        /// </summary>
        public virtual bool BakeGeometry(RhinoDoc doc, ObjectAttributes att, out Guid obj_guid)
        {
            obj_guid = Guid.Empty;
            return false;
        }
    }

    public partial class TB_Entity
    {
        /// <summary>
        /// Entities report the stored clipping box unless a subclass computes its own.
        /// </summary>
        public virtual Rhino.Geometry.BoundingBox Boundingbox => mClippingBox;
        /// <summary>
        /// Follows Boundingbox, so an override of Boundingbox changes this too.
        /// </summary>
        public virtual Rhino.Geometry.BoundingBox ClippingBox => Boundingbox;

        public virtual bool LoadGeometry(RhinoDoc pDoc)
        {
            // Returns true without a lookup once geometry is loaded; otherwise it only checks that
            // the referenced document object exists and reads nothing from it.
            return IsGeometryLoaded || (pDoc != null && mReferenceID != Guid.Empty && pDoc.Objects.Find(mReferenceID) != null);
        }

        public unsafe Belvavia.ErrorStatus setObjectId(TbDbObjectId id)
        {
            // Always reports eOk; the id's value replaces mObjectId just as in the id constructor.
            mObjectId = (IntPtr)(long)Module1.ReadObjectIdValue(&id);
            return Belvavia.ErrorStatus.eOk;
        }
    }

    public partial class TB_Block
    {
        protected Point3d mBasePoint;
        /// <summary>
        /// Null until LoadObject finds the definition; IsObjectLoaded and IsValid both test it.
        /// </summary>
        protected List<GeometryBase> mGeometry;

        /// <summary>
        /// The definition is looked up in the active document at once, so a block built from an id
        /// holds its geometry, or stays unloaded when nothing is found.
        /// </summary>
        public TB_Block(TbDbObjectId id) : base(id) { LoadObject(RhinoDoc.ActiveDoc); }

        public Point3d BasePoint => mBasePoint;
        public List<GeometryBase> Geometry => mGeometry;
        public override bool IsValid => IsObjectLoaded;
        public override bool IsObjectLoaded => mGeometry != null;
        public override string ToString() => mName;

        // The definition is found in the document's block table by id (index + 1), else by name.
        public InstanceDefinition Definition(RhinoDoc pDoc)
        {
            if (pDoc == null)
                return null;
            // For example, an id value of 3 reads table entry 2; a null document gives null.
            return mObjectId != IntPtr.Zero ? pDoc.InstanceDefinitions[(int)mObjectId - 1] : pDoc.InstanceDefinitions.Find(mName);
        }

        public override bool LoadObject(RhinoDoc pDoc)
        {
            InstanceDefinition d = Definition(pDoc);
            if (d == null)
                return false;
            // The id and the handle are both rewritten as index + 1, so a block found by name can
            // be found by index afterwards.
            mObjectId = (IntPtr)(d.Index + 1);
            ReferenceHandle = (ulong)(d.Index + 1);
            mName = d.Name;
            mBasePoint = d.BasePoint;
            // The definition's geometry is copied into a list; from here on the block counts as
            // loaded.
            mGeometry = d.GetGeometry().ToList();
            return true;
        }

        // Bakes one instance of the definition at its base point.
        public override bool BakeGeometry(RhinoDoc doc, ObjectAttributes att, out Guid obj_guid)
        {
            InstanceDefinition d = Definition(doc);
            // The identity transform leaves the definition's geometry where it is; a null document
            // or a missing definition gives Guid.Empty and false.
            obj_guid = d == null ? Guid.Empty : doc.Objects.Add(new InstanceReferenceGeometry(d.Id, Transform.Identity), att);
            return obj_guid != Guid.Empty;
        }
    }

    public partial class TB_BlockReference
    {
        /// <summary>
        /// Its value is a definition index plus one, as TB_Block expects.
        /// </summary>
        protected TbDbObjectId mBlockId;
        /// <summary>
        /// The defaults place an unscaled, unturned instance at the origin.
        /// </summary>
        protected Rhino.Geometry.Point3d mInsertPoint = Rhino.Geometry.Point3d.Origin;
        protected Rhino.Geometry.Vector3d mNormal = Rhino.Geometry.Vector3d.ZAxis;
        protected double mRotation;
        protected Rhino.Geometry.Vector3d mScale = new Rhino.Geometry.Vector3d(1, 1, 1);

        public TbDbObjectId BlockInstance() => mBlockId;
        public Rhino.Geometry.Point3d InsertPoint() => mInsertPoint;
        public Rhino.Geometry.Vector3d Normal() => mNormal;
        public double Rotation() => mRotation;
        public Rhino.Geometry.Vector3d Scale() => mScale;

        public unsafe TB_BlockReference(TB_Block block, Point3d insertPoint, Vector3d normal, double rotation, Vector3d scale) : base()
        {
            TbDbObjectId id;
            // The block's native id is copied out through objectId; the placement values are
            // stored as given.
            mBlockId = *block.objectId(&id);
            mInsertPoint = insertPoint;
            mNormal = normal;
            mRotation = rotation;
            mScale = scale;
        }

        /// <summary>
        /// Valid only while the block id still resolves to a definition in the active document;
        /// each call builds a new TB_Block, which looks the definition up again.
        /// </summary>
        public override bool IsValid => new TB_Block(mBlockId).IsObjectLoaded;

        // Block space to world: base point to origin, scale, rotation about the normal, then the
        // block's Z axis onto the normal at the insertion point.
        public Transform InstanceXform()
        {
            TB_Block block = new TB_Block(mBlockId);
            Plane plane = NormalPlane(mInsertPoint, mNormal);
            Transform toPlane = Transform.Identity;
            Vector3d[] axes = { plane.XAxis, plane.YAxis, plane.ZAxis };
            for (int i = 0; i < 3; i++)
            {
                // Column i takes axis i, so the block's X, Y and Z map onto the normal plane's
                // axes with no translation.
                toPlane[0, i] = axes[i].X;
                toPlane[1, i] = axes[i].Y;
                toPlane[2, i] = axes[i].Z;
            }
            Transform scale = Transform.Identity;
            // Only the diagonal is set, so scaling acts along the block axes before any rotation.
            scale.M00 = mScale.X;
            scale.M11 = mScale.Y;
            scale.M22 = mScale.Z;
            // For example, with base point (1,0,0), scale 2, rotation 0, normal Z and insertion
            // point (10,0,0), the block point (2,0,0) goes to (1,0,0), then (2,0,0), and ends at
            // (12,0,0).
            return Transform.Translation((Vector3d)mInsertPoint) * toPlane * Transform.Rotation(mRotation, Vector3d.ZAxis, Point3d.Origin) * scale * Transform.Translation(-(Vector3d)block.BasePoint);
        }

        // The world XY plane for a normal along Z, so an unturned block keeps its axes.
        private static Plane NormalPlane(Point3d origin, Vector3d normal) => normal.IsParallelTo(Vector3d.ZAxis) == 1 ? new Plane(origin, Vector3d.XAxis, Vector3d.YAxis) : new Plane(origin, normal);

        public override BoundingBox Boundingbox
        {
            get
            {
                BoundingBox box = BoundingBox.Empty;
                // Each geometry's box is taken in block space and transformed, and the result is
                // the union of those boxes; an unresolved block gives BoundingBox.Empty, and
                // InstanceXform is rebuilt for each item.
                foreach (GeometryBase g in new TB_Block(mBlockId).Geometry ?? new List<GeometryBase>())
                {
                    BoundingBox b = g.GetBoundingBox(true);
                    b.Transform(InstanceXform());
                    box.Union(b);
                }
                return box;
            }
        }

        // Takes a block instance of the document apart into its definition and placement.
        public override unsafe bool CastFrom(object source)
        {
            InstanceReferenceGeometry r = source as InstanceReferenceGeometry;
            // Only instance references whose definition the active document holds are taken; any
            // other source returns false and leaves the fields unchanged.
            InstanceDefinition d = r == null ? null : RhinoDoc.ActiveDoc.InstanceDefinitions.FindId(r.ParentIdefId);
            if (d == null)
                return false;
            TbDbObjectId id;
            // Stores the definition index + 1 as the id value, matching TB_Block's lookup.
            Module1.WriteObjectIdValue(Module1.ClearObjectId(&id), (ulong)(d.Index + 1));
            mBlockId = id;
            Transform x = r.Xform;
            // The images of the unit axes give the placement: their lengths give the scale, and
            // the direction of the Z image gives the normal.
            Vector3d ex = x * Vector3d.XAxis, ey = x * Vector3d.YAxis, ez = x * Vector3d.ZAxis;
            mScale = new Vector3d(ex.Length, ey.Length, ez.Length);
            mNormal = ez / ez.Length;
            Plane plane = NormalPlane(Point3d.Origin, mNormal);
            // The angle of the X image inside the normal plane, measured from that plane's X axis;
            // an instance turned 90° about Z maps X to Y, giving Atan2(1, 0) = π/2.
            mRotation = Math.Atan2(ex * plane.YAxis, ex * plane.XAxis);
            // InstanceXform maps the base point to mInsertPoint, so the insertion point is where
            // the base point lands.
            mInsertPoint = x * d.BasePoint;
            return true;
        }

        public override bool LoadGeometry(RhinoDoc pDoc)
        {
            RhinoObject o = mReferenceID == Guid.Empty || pDoc == null ? null : pDoc.Objects.Find(mReferenceID);
            // A referenced document object is read anew, and a non-instance one returns false;
            // with no such object, the result falls back to whether the block id still resolves.
            return o != null ? CastFrom(o.Geometry) : IsValid;
        }

        public override bool BakeGeometry(RhinoDoc doc, ObjectAttributes att, out Guid obj_guid)
        {
            InstanceDefinition d = new TB_Block(mBlockId).Definition(doc);
            // Bakes through InstanceXform, the same placement that Boundingbox uses.
            obj_guid = d == null ? Guid.Empty : doc.Objects.Add(new InstanceReferenceGeometry(d.Id, InstanceXform()), att);
            return obj_guid != Guid.Empty;
        }
    }

    // A text taken from the document keeps a copy of it.
    public partial class TB_Text
    {
        private TextEntity mText;

        public override BoundingBox Boundingbox => mText == null ? BoundingBox.Empty : mText.GetBoundingBox(true);

        public override bool LoadGeometry(RhinoDoc pDoc)
        {
            RhinoObject o = mReferenceID == Guid.Empty || pDoc == null ? null : pDoc.Objects.Find(mReferenceID);
            // A missing reference keeps the earlier text, while a referenced object that isn't
            // text sets it to null.
            mText = o == null ? mText : o.Geometry as TextEntity;
            return mText != null;
        }

        public override bool BakeGeometry(RhinoDoc doc, ObjectAttributes att, out Guid obj_guid)
        {
            // A duplicate is added, so the document gets its own copy rather than the stored text.
            obj_guid = mText == null ? Guid.Empty : doc.Objects.Add(mText.Duplicate(), att);
            return obj_guid != Guid.Empty;
        }
    }

    public partial class TB_Hatch
    {
        /// <summary>
        /// All loops, outer and inner, are treated alike by ComputeWires under the even-odd rule.
        /// </summary>
        protected System.Collections.Generic.List<Rhino.Geometry.Curve> mOuterCurves;
        protected System.Collections.Generic.List<Rhino.Geometry.Curve> mInnerCurves;
        /// <summary>
        /// May be null; Option() then supplies a default.
        /// </summary>
        protected TB_HatchOption mOption;

        // Closed planar boundaries: the loops the document's hatches make of them, outer and inner.
        public TB_Hatch(IEnumerable<Curve> boundaries, TB_HatchOption option) : base()
        {
            // Hatch.Create runs with pattern 0, rotation 0 and scale 1 only to sort the boundaries
            // into loops; the hatches themselves are dropped.
            Hatch[] hatches = Hatch.Create(boundaries, 0, 0, 1, global::Grasshopper.Kernel.GH_Component.DocumentTolerance());
            mOuterCurves = hatches.SelectMany(h => h.Get3dCurves(true)).ToList();
            mInnerCurves = hatches.SelectMany(h => h.Get3dCurves(false)).ToList();
            mOption = option;
        }

        // Wires are worked out again after ClearCaches.
        public Rhino.Geometry.Line[] Wires => mWires ?? (mWires = ComputeWires());
        /// <summary>
        /// At least one outer loop is needed, because ComputeWires takes its plane from the first
        /// one.
        /// </summary>
        public override bool IsValid => mOuterCurves != null && mOuterCurves.Count > 0;
        /// <summary>
        /// Counts as loaded once outer loops have been set, even if the list is empty.
        /// </summary>
        public override bool IsObjectLoaded => mOuterCurves != null;

        public override BoundingBox Boundingbox
        {
            get
            {
                BoundingBox box = BoundingBox.Empty;
                foreach (Curve c in mOuterCurves ?? new List<Curve>())
                    box.Union(c.GetBoundingBox(true));
                return box;
            }
        }

        // Lines of each family of the option's pattern, turned by the option's angle, spaced by the
        // pattern's offset times the option's scale, clipped to the boundaries (even-odd).
        private Line[] ComputeWires()
        {
            List<Line> wires = new List<Line>();
            TB_HatchOption option = Option();
            // The pattern is found by the option's name in the active document; none found means
            // no wires.
            HatchPattern pattern = RhinoDoc.ActiveDoc.HatchPatterns.FindName(option.patternName());
            // The first outer loop must be planar within the Grasshopper document tolerance, since
            // its plane orients every line.
            if (pattern == null || !IsValid || !mOuterCurves[0].TryGetPlane(out Plane plane, global::Grasshopper.Kernel.GH_Component.DocumentTolerance()))
                return wires.ToArray();
            // A plane facing world Z either way is swapped for world X and Y at the same origin,
            // so angles are measured from world X.
            if (plane.ZAxis.IsParallelTo(Vector3d.ZAxis) != 0)
                plane = new Plane(plane.Origin, Vector3d.XAxis, Vector3d.YAxis);
            // Polylines keep their vertices; other curves are sampled with DivideByCount(64) and
            // get their start point appended, which closes each loop.
            List<Point3d[]> loops = mOuterCurves.Concat(mInnerCurves ?? new List<Curve>()).Select(c => (c is PolylineCurve p ? p.ToPolyline().ToArray() : c.DivideByCount(64, true).Select(c.PointAt).Concat(new[] { c.PointAtStart }).ToArray())).ToList();
            foreach (HatchLine line in pattern.HatchLines)
            {
                // The pattern line's angle is added to the option's angle, and its offset is
                // multiplied by the option's scale.
                double angle = line.Angle + option.patternAngle(), spacing = line.Offset * option.patternScale();
                // across lies in the plane at right angles to the lines, so a point's dot product
                // with across tells which line it lies on.
                Vector3d dir = plane.XAxis * Math.Cos(angle) + plane.YAxis * Math.Sin(angle), across = Vector3d.CrossProduct(plane.ZAxis, dir);
                double[] offsets = loops.SelectMany(l => l).Select(p => (p - plane.Origin) * across).ToArray();
                // Zero or negative spacing is skipped, because the line count below divides by it.
                if (spacing <= 0)
                    continue;
                // For example, offsets from -2.5 to 7 with spacing 2 give k from -1 to 3, so lines
                // run at -2, 0, 2, 4 and 6.
                for (double k = Math.Ceiling(offsets.Min() / spacing); k * spacing <= offsets.Max(); k++)
                {
                    double c = k * spacing;
                    List<double> hits = new List<double>();
                    foreach (Point3d[] loop in loops)
                        for (int i = 0; i + 1 < loop.Length; i++)
                        {
                            double ta = (loop[i] - plane.Origin) * across - c, tb = (loop[i + 1] - plane.Origin) * across - c;
                            // An edge crosses line c when its ends lie on opposite sides, and an
                            // end exactly on the line counts as non-positive; with ta = 1 and tb =
                            // -3 the crossing falls 0.25 along the edge and is stored as its
                            // distance along dir.
                            if ((ta > 0) != (tb > 0))
                                hits.Add((loop[i] + (loop[i + 1] - loop[i]) * (ta / (ta - tb)) - plane.Origin) * dir);
                        }
                    // Sorted crossings pair up as enter and leave, so holes from inner loops
                    // become gaps; pieces no longer than the model tolerance are dropped.
                    hits.Sort();
                    for (int i = 0; i + 1 < hits.Count; i += 2)
                        if (hits[i + 1] - hits[i] > Rhino.RhinoDoc.ActiveDoc.ModelAbsoluteTolerance)
                            wires.Add(new Line(plane.Origin + across * c + dir * hits[i], plane.Origin + across * c + dir * hits[i + 1]));
                }
            }
            return wires.ToArray();
        }

        // A hatch of the document: its loops, and its pattern, rotation and scale as the option.
        public override bool CastFrom(object source)
        {
            Hatch h = source as Hatch;
            if (h == null)
                return false;
            mOuterCurves = h.Get3dCurves(true).ToList();
            mInnerCurves = h.Get3dCurves(false).ToList();
            // The pattern is read by index from the active document; when none is found, the
            // default option's pattern name is used.
            HatchPattern pattern = RhinoDoc.ActiveDoc.HatchPatterns[h.PatternIndex];
            mOption = new TB_HatchOption(pattern == null ? new TB_HatchOption().patternName() : pattern.Name, h.PatternRotation, h.PatternScale);
            // This is needed so Wires is rebuilt from the new loops and option rather than kept
            // from before.
            ClearCaches();
            return true;
        }

        public override bool LoadGeometry(RhinoDoc pDoc)
        {
            RhinoObject o = mReferenceID == Guid.Empty || pDoc == null ? null : pDoc.Objects.Find(mReferenceID);
            // A referenced document object is read anew, and a non-hatch returns false; without
            // one, the result is the loaded state.
            return o != null ? CastFrom(o.Geometry) : IsObjectLoaded;
        }

        public override bool BakeGeometry(RhinoDoc doc, ObjectAttributes att, out Guid obj_guid)
        {
            TB_HatchOption option = Option();
            HatchPattern pattern = doc.HatchPatterns.FindName(option.patternName());
            obj_guid = Guid.Empty;
            // Every hatch that Hatch.Create makes is added, using pattern 0 when the name is
            // unknown; obj_guid reports only the first id added.
            foreach (Hatch h in Hatch.Create(BoundaryCurvesAll(), pattern == null ? 0 : pattern.Index, option.patternAngle(), option.patternScale(), doc.ModelAbsoluteTolerance))
            {
                Guid id = doc.Objects.Add(h, att);
                if (obj_guid == Guid.Empty)
                    obj_guid = id;
            }
            return obj_guid != Guid.Empty;
        }
        /// <summary>
        /// Never null; a missing option yields a fresh default on each call, so changes made to it
        /// are not kept.
        /// </summary>
        public TB_HatchOption Option() => mOption ?? new TB_HatchOption();

        public void BoundaryCurves(ref System.Collections.Generic.List<Rhino.Geometry.Curve> outer, ref System.Collections.Generic.List<Rhino.Geometry.Curve> inner)
        {
            // The lists are copies, so callers can change them freely, but the curves themselves
            // are shared; null lists come back empty.
            outer = mOuterCurves != null ? new System.Collections.Generic.List<Rhino.Geometry.Curve>(mOuterCurves) : new System.Collections.Generic.List<Rhino.Geometry.Curve>();
            inner = mInnerCurves != null ? new System.Collections.Generic.List<Rhino.Geometry.Curve>(mInnerCurves) : new System.Collections.Generic.List<Rhino.Geometry.Curve>();
        }
    }

    public partial class TB_Parameter
    {
        public string GetDisplayName() => mName;
        public string GetCategory() => mpCategory;
        public string GetDescription() => mpDescription;
        /// <summary>
        /// new hides object.GetType, so through a TB_Parameter reference this returns the stored
        /// type code, while through object it still gives the runtime type.
        /// </summary>
        public new int GetType() => mType;
    }
}
