using System;
using Grasshopper.Kernel.Types;
using Rhino;
using Rhino.DocObjects;

namespace Quavevia.Grasshopper.Types
{
    public abstract partial class TB_Object
    {
        protected TB_Object() { }
        protected TB_Object(ulong handle) { ReferenceHandle = handle; }
        protected unsafe TB_Object(TbDbObjectId id) { mObjectId = (IntPtr)(long)Module1.ReadObjectIdValue(&id); }
        protected TB_Object(Guid uuid) { mReferenceID = uuid; }

        public virtual string TypeName => GetType().Name;
        public virtual bool IsValid => true;
        public virtual string IsValidWhyNot => string.Empty;
        public virtual bool IsObjectLoaded => mObjectId != IntPtr.Zero;
        public override string ToString() => TypeName;

        public virtual bool CastFrom(object source) { return false; }
        public virtual bool LoadObject(RhinoDoc pDoc) { return IsObjectLoaded; }

        // Copies this object's ids into pTarget, or into a new shallow copy when pTarget is null.
        public virtual TB_Object Clone(TB_Object pTarget)
        {
            if (pTarget == null)
                return (TB_Object)MemberwiseClone();
            pTarget.mObjectId = mObjectId;
            pTarget.mReferenceID = mReferenceID;
            return pTarget;
        }

        public virtual bool BakeGeometry(RhinoDoc doc, ObjectAttributes att, out Guid obj_guid)
        {
            obj_guid = Guid.Empty;
            return false;
        }
    }

    public partial class TB_Entity
    {
        public virtual Rhino.Geometry.BoundingBox Boundingbox => mClippingBox;
        public virtual Rhino.Geometry.BoundingBox ClippingBox => Boundingbox;

        public virtual bool LoadGeometry(RhinoDoc pDoc)
        {
            return IsGeometryLoaded || (pDoc != null && mReferenceID != Guid.Empty && pDoc.Objects.Find(mReferenceID) != null);
        }

        public unsafe Belvavia.ErrorStatus setObjectId(TbDbObjectId id)
        {
            mObjectId = (IntPtr)(long)Module1.ReadObjectIdValue(&id);
            return Belvavia.ErrorStatus.eOk;
        }
    }

    public partial class TB_Block
    {
        public TB_Block(TbDbObjectId id) : base(id) { }
    }

    public partial class TB_BlockReference
    {
        protected TbDbObjectId mBlockId;
        protected Rhino.Geometry.Point3d mInsertPoint = Rhino.Geometry.Point3d.Origin;
        protected Rhino.Geometry.Vector3d mNormal = Rhino.Geometry.Vector3d.ZAxis;
        protected double mRotation;
        protected Rhino.Geometry.Vector3d mScale = new Rhino.Geometry.Vector3d(1, 1, 1);

        public TbDbObjectId BlockInstance() => mBlockId;
        public Rhino.Geometry.Point3d InsertPoint() => mInsertPoint;
        public Rhino.Geometry.Vector3d Normal() => mNormal;
        public double Rotation() => mRotation;
        public Rhino.Geometry.Vector3d Scale() => mScale;
    }

    public partial class TB_Hatch
    {
        protected System.Collections.Generic.List<Rhino.Geometry.Curve> mOuterCurves;
        protected System.Collections.Generic.List<Rhino.Geometry.Curve> mInnerCurves;
        protected TB_HatchOption mOption;

        public Rhino.Geometry.Line[] Wires => mWires;
        public TB_HatchOption Option() => mOption ?? new TB_HatchOption();

        public void BoundaryCurves(ref System.Collections.Generic.List<Rhino.Geometry.Curve> outer, ref System.Collections.Generic.List<Rhino.Geometry.Curve> inner)
        {
            outer = mOuterCurves != null ? new System.Collections.Generic.List<Rhino.Geometry.Curve>(mOuterCurves) : new System.Collections.Generic.List<Rhino.Geometry.Curve>();
            inner = mInnerCurves != null ? new System.Collections.Generic.List<Rhino.Geometry.Curve>(mInnerCurves) : new System.Collections.Generic.List<Rhino.Geometry.Curve>();
        }
    }

    public partial class TB_Parameter
    {
        public string GetDisplayName() => mName;
        public string GetCategory() => mpCategory;
        public string GetDescription() => mpDescription;
        public new int GetType() => mType;
    }
}
