/*
 * Grasshopper data types that carry a reference to an outside object, either as a 64-bit handle
 * packed into a Guid or as a full Guid, and save that reference in Grasshopper files. Named types
 * also keep a name. Casting a GH_String into one of them sets that name and then loads the object
 * from the active Rhino document. Entity types add a cached clipping box and viewport drawing.
 * Each type gets a static class pointer from Module1 when the type is first initialized. Module1
 * also counts initializations around a shared lock object and sets up exit lists in unmanaged
 * memory.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Rhino;
using Rhino.FileIO;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;
using System.Threading;
using System.Windows.Forms;

#region "Native Function Call"
internal partial class Module1
{
    #region "AtExit Implement"
    /// <summary>
    /// Turns the stored pointer back into its GCHandle and returns it boxed. When no pointer is
    /// stored it returns null, so callers must check for null before unboxing.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe ValueType GetHandleValue()
    {
        // encodedHandle is an unmanaged pointer, so this checks for a null pointer, not a null
        // object.
        if (encodedHandle != null)
        {
            // GCHandle.FromIntPtr needs an IntPtr, so the raw pointer is wrapped first.
            System.IntPtr ptr = new System.IntPtr(encodedHandle);
            return (ValueType)GCHandle.FromIntPtr(ptr);
        }
        return null;
    }

    /// <summary>
    /// Drops the stored pointer before passing the new value on to phj. Once this runs,
    /// GetHandleValue returns null until the pointer is set again.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void ClearHandle(object value)
    {
        encodedHandle = null;
        phj(value);
    }

    /// <summary>
    /// Counts as set when phk returns a non-null object. The lock helpers below use that same
    /// object as their Monitor target.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsHandleSet()
    {
        return phk() != null;
    }

    /// <summary>
    /// On first use, or after the handle is gone, the handle is recreated from a fresh object and
    /// the counter restarts at zero. The first call therefore always leaves initCount at 1,
    /// whatever value was left over before.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void IncrementInitCount()
    {
        if (!IsHandleSet())
        {
            ClearHandle(new object());
            initCount = 0;
        }
        // Every call adds one. Each call should be matched by one DecrementInitCount call.
        initCount = initCount + 1;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void DecrementInitCount()
    {
        // The count goes down before the test, so phl runs only on the call that takes the counter
        // from 1 to 0. Extra calls make the counter negative and do not run phl again.
        initCount = initCount - 1;
        if (initCount == 0)
            phl();
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void LockHandle()
    {
        // Locks whatever object phk returns. If that object is null, Monitor.Enter throws, which
        // is why callers go through TryLockHandle.
        Monitor.Enter(phk());
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void UnlockHandle()
    {
        // Must be called on the same thread that called LockHandle, and only once for each enter.
        // Monitor.Exit throws otherwise.
        Monitor.Exit(phk());
    }

    /// <summary>
    /// Takes the lock only when the handle exists and reports whether it did. A caller should
    /// release the lock only after a true result.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryLockHandle()
    {
        var locked = false;
        if (IsHandleSet())
        {
            LockHandle();
            locked = true;
        }
        return locked;
    }

    /// <summary>
    /// Mirror of TryLockHandle: exits the monitor only when the handle exists. It returns false,
    /// and does nothing, when there is no handle.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryUnlockHandle()
    {
        var unlocked = false;
        if (IsHandleSet())
        {
            UnlockHandle();
            unlocked = true;
        }
        return unlocked;
    }

    /// <summary>
    /// Bumps the counter, which also creates the handle if it is missing, then reports whether a
    /// handle now exists.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool InitializeHandle()
    {
        IncrementInitCount();
        return IsHandleSet();
    }

    /// <summary>
    /// Pairs with InitializeHandle; the counter reaching zero triggers phl.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void ReleaseInitHandle()
    {
        DecrementInitCount();
    }

    /// <summary>
    /// Returns 1 only when the handle could be set up. On success it allocates a 256-byte unmanaged
    /// block and stores its encoded address in both kfw and kga. The memory comes from
    /// AllocHGlobal, so it is not collected by the GC.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe int _initatexit_m()
    {
        var expected = true;
        var result = 0;
        if ((InitializeHandle()) == expected)
        {
            System.IntPtr ptr = System.Runtime.InteropServices.Marshal.AllocHGlobal(256);
            // The address is passed through EncodePointer before it is stored, so kfw and kga hold
            // the encoded value, not the raw pointer.
            kfw = (delegate*<void>*)EncodePointer(ptr.ToPointer());
            // Both pointers start at the same address of the new block.
            kga = kfw;
            kfx = 32;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Same setup as _initatexit_m but for the app-domain list. Unlike that method it returns 1
    /// even when InitializeHandle reports false, in which case nothing is allocated.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe int _initatexit_app_domain()
    {
        var expected = true;
        if ((InitializeHandle()) == expected)
        {
            System.IntPtr ptr = System.Runtime.InteropServices.Marshal.AllocHGlobal(256);
            __onexitbegin_app_domain = (delegate*<void>*)EncodePointer(ptr.ToPointer());
            // Begin and end start equal.
            __onexitend_app_domain = __onexitbegin_app_domain;
            // The size value is set only together with a new allocation.
            __exit_list_size_app_domain = 32;
        }
        return 1;
    }
    #endregion

    /// <summary>
    /// Gets the handle of the module that defines the type used on the next line.
    /// ResolveFunctionPointer needs this handle to resolve method tokens.
    /// </summary>
    [DebuggerStepThrough]
    internal static ModuleHandle GetThisModuleHandle()
    {
        var mod = typeof(c.ThisModule).Module;
        var handle = mod.ModuleHandle;
        return handle;
    }

    /// <summary>
    /// Treats the numeric value of the incoming pointer as a metadata method token. It resolves
    /// that token in this module and returns the callable entry point the runtime provides for it.
    /// A token that is not a method in this module makes ResolveMethodHandle throw.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    unsafe internal static delegate*<void*> ResolveFunctionPointer(delegate*<void*> methodToken)
    {
        var handle = GetThisModuleHandle();
        // The pointer is cast first to nint and then to int, so only the low 32 bits, which is the
        // token width, are kept.
        var asmToken = handle.ResolveMethodHandle((int)(nint)methodToken);
        System.IntPtr ptr = asmToken.GetFunctionPointer();
        return (delegate*<void*>)ptr.ToPointer();
    }
}
#endregion

internal class LocalizedResources
{
    /// <summary>
    /// Loads resources named with the base name "TbGh.resources" from whichever assembly is
    /// executing when this static field is initialized.
    /// </summary>
    public static System.Resources.ResourceManager ResourceManager = new System.Resources.ResourceManager("TbGh.resources", System.Reflection.Assembly.GetExecutingAssembly());
}

namespace Quavevia.Grasshopper.Types
{
    using System.Runtime.CompilerServices;
    using System.Drawing;
    using System;

    public abstract partial class TB_Object : IGH_Goo, IDisposable
	{
        /// <summary>
        /// Raw object id that objectId writes out for callers. Duplicate copies it as a plain
        /// value.
        /// </summary>
        protected IntPtr mObjectId = IntPtr.Zero;
        /// <summary>
        /// Reference to the outside object. Guid.Empty means no reference; IsReferencedObject and
        /// ReferenceHandle both read this field.
        /// </summary>
        protected Guid mReferenceID = Guid.Empty;

		/// <summary>
		/// Standard dispose split. Both branches end in OnFinalize, so explicit disposal does the
		/// finalizer's cleanup plus anything OnDispose adds.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				OnDispose();
			}
			else
			{
                OnFinalize();
			}
		}

        private unsafe void OnDispose()
        {
            OnFinalize();
        }

        private unsafe void OnFinalize()
        {
        }

        /// <summary>
        /// Runs the disposing path and then suppresses finalization, so the cleanup does not run
        /// again from the finalizer. KeepAlive keeps the object reachable until both calls have
        /// finished.
        /// </summary>
        public void Dispose()
		{
			this.Dispose(true);
			System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }

        #region "Sereialization"
        [return: MarshalAs(UnmanagedType.U1)]
		public virtual bool Write(GH_IO.Serialization.GH_IWriter pWriter)
		{
			// The unsigned handle is stored as a signed Int64. The cast keeps the bits, and Read
			// casts back the same way, so large values round-trip.
			pWriter.SetInt64("RefHandle", (long)ReferenceHandle);
			System.GC.KeepAlive(this);
			return true;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool Read(GH_IO.Serialization.GH_IReader pReader)
		{
			// Expects the "RefHandle" key written by Write. The setter rebuilds mReferenceID from
			// the value read.
			ReferenceHandle = (ulong)pReader.GetInt64("RefHandle");
			System.GC.KeepAlive(this);
			return true;
		}
        #endregion

        #region "Implementation of Interface IGH_Goo"
        public virtual string TypeDescription
		{
			get
			{
				return TypeName;
			}
		}

		/// <summary>
		/// Shallow copy: value fields such as the ids and the clipping box are copied, but
		/// reference fields like subclass caches and lists are shared with the original.
		/// </summary>
		public IGH_Goo Duplicate()
		{
			return (IGH_Goo)base.MemberwiseClone();
		}

		public virtual IGH_GooProxy EmitProxy()
		{
			return null;
		}

		/// <summary>
		/// Base types support no outgoing casts; TB_Parameter overrides this to allow casts to
		/// string.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool CastTo<T>(ref T target)
		{
			return false;
		}

		public virtual object ScriptVariable()
		{
            return null;
        }
        #endregion

        /// <summary>
        /// Write saves the handle under "RefHandle" and Read restores it through this
        /// setter, so the Guid is rebuilt from the handle each time the object is read.
        /// </summary>
        public ulong ReferenceHandle
        {
            // Packs only the first eight bytes of the Guid, read as a uint and two ushorts, into
            // one ulong. For example, a Guid built by the setter from 0x0000_0001_0000_00FF gives
            // 0xFF | 1<<32 | 0<<48, which is the same value back. Bytes 8 to 15 are ignored.
            get { var b = mReferenceID.ToByteArray(); return BitConverter.ToUInt32(b, 0) | (ulong)BitConverter.ToUInt16(b, 4) << 32 | (ulong)BitConverter.ToUInt16(b, 6) << 48; }
            set
            {
                // Rebuilds the Guid from the low 32 bits, then bits 32–47, then bits 48–63, with
                // the last eight bytes set to zero. Setting a handle of 0 therefore makes
                // IsReferencedObject false.
                mReferenceID = new Guid((uint)value, (ushort)(value >> 32), (ushort)(value >> 48), 0, 0, 0, 0, 0, 0, 0, 0);
                System.GC.KeepAlive(this);
            }
        }

        public virtual bool IsReferencedObject
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var b = mReferenceID != System.Guid.Empty;
                System.GC.KeepAlive(this);
                return b;
            }
        }

		public virtual void UpdateOutputParamters()
		{
		}

        #region "Implementation of TbRx.DbObject"
        /// <summary>
        /// Set once when TB_Object's static fields initialize. Each subclass declares its own Class
        /// that hides this one and overrides ObjectClass to return it.
        /// </summary>
        public static unsafe TbRxClass* Class = Module1.pjd();

        public virtual unsafe TbRxClass* ObjectClass
        {
            get
            {
                return TB_Object.Class;
            }
        }

        /// <summary>
        /// Fills a buffer the caller provides: it clears it first so no stale fields remain, then
        /// writes mObjectId into it. It returns the same pointer so the call can be used inline.
        /// </summary>
        public unsafe TbDbObjectId* objectId(TbDbObjectId* pId)
        {
            Module1.ClearObjectId(pId);
            Module1.WriteObjectIdValue(pId, (ulong)this.mObjectId);
            System.GC.KeepAlive(this);
            return pId;
        }

        /// <summary>
        /// Overwrites the reference directly and always reports eOk. It skips the handle packing,
        /// so all sixteen bytes of the Guid are kept.
        /// </summary>
        public Belvavia.ErrorStatus setReferenceId(System.Guid uuid)
        {
            this.mReferenceID = uuid;
            return Belvavia.ErrorStatus.eOk;
        }
        #endregion
    }

    public abstract class TB_NamedObject : TB_Object
    {
        /// <summary>
        /// When pName is not null, new string(char*) copies characters up to the first null
        /// character. A null pointer gives an empty name instead of throwing.
        /// </summary>
        public unsafe TB_NamedObject(UInt64 handle, char* pName):base(handle)
        {
            if (pName != null)
                mName = new string(pName);
            else
                mName = string.Empty;
        }
        protected string mName = string.Empty;

        /// <summary>
        /// Writes the base handle first and adds "RefName" only if that succeeds. Read follows the
        /// same order.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Write(GH_IO.Serialization.GH_IWriter pWriter)
        {
            if (base.Write(pWriter) == false)
                return false;
            pWriter.SetString("RefName", mName);
            System.GC.KeepAlive(this);
            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Read(GH_IO.Serialization.GH_IReader pReader)
        {
            if (base.Read(pReader) == false)
                return false;
            // Replaces the name with the stored value; a file written without "RefName" depends on
            // GetString's behaviour for a missing key.
            mName = pReader.GetString("RefName");
            System.GC.KeepAlive(this);
            return true;
        }

        public TB_NamedObject(TbDbObjectId id):base(id)
        {
        }

        public TB_NamedObject()
        {
        }

        public string Name
        {
            get
            {
                return mName;
            }

            set
            {
                mName = value;
            }
        }
    }

    public partial class TB_Block : TB_NamedObject, IGH_BakeAwareData
    {
        public unsafe TB_Block(UInt64 handle, char* pName) : base(handle, pName)
        {
        }

        public TB_Block():base()
        {
        }

        #region "Override IGH_Goo functions"
        /// <summary>
        /// A GH_String input is taken as a block name, and the result is whatever loading that name
        /// from the active document returns. Any other input goes to the base CastFrom.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool CastFrom(object pObject)
        {
            GH_String pGhStr = default(GH_String);
            pGhStr = pObject as GH_String;
            if (object.ReferenceEquals(pGhStr, null))
            {
                System.GC.KeepAlive(this);
                return base.CastFrom(pObject);
            }
            // The name is changed before loading, so it stays changed even when LoadObject fails.
            mName = pGhStr.Value;
            bool r = LoadObject(Rhino.RhinoDoc.ActiveDoc);
            System.GC.KeepAlive(this);
            return r;
        } 
        #endregion

        #region "Implementation of TbRx.DbObject"
        public static unsafe TbRxClass* Class = Module1.pjc();

        public override unsafe TbRxClass* ObjectClass
        {
            get
            {
                return TB_Block.Class;
            }
        }
        #endregion
    }

    public partial class TB_Entity : TB_Object, IGH_GeometricGoo, IGH_BakeAwareData, IGH_PreviewData
    {
        /// <summary>
        /// If setting up the clipping box throws, the flag is still false in the finally block, so
        /// the object is disposed before the exception leaves the constructor. The other two
        /// constructors follow the same pattern.
        /// </summary>
        public TB_Entity(TbDbObjectId id) :base(id)
        {
            var b = false;
            try
            {
                mClippingBox = Rhino.Geometry.BoundingBox.Empty;
                System.GC.KeepAlive(this);
                b = true;
            }
            finally
            {
                if (b == false)
                {
                    base.Dispose(true);
                }
            }
        }

        public TB_Entity(Guid uuid) : base(uuid)
        {
            var b = false;
            try
            {
                mClippingBox = Rhino.Geometry.BoundingBox.Empty;
                System.GC.KeepAlive(this);
                b = true;
            }
            finally
            {
                if (b == false)
                {
                    base.Dispose(true);
                }
            }
        }

        public TB_Entity():base()
        {
            var b = false;
            try
            {
                mClippingBox = Rhino.Geometry.BoundingBox.Empty;
                System.GC.KeepAlive(this);
                b = true;
            }
            finally
            {
                if (b == false)
                {
                    base.Dispose(true);
                }
            }
        }

        #region "Serialization"
        /// <summary>
        /// Saves the full Guid under "RefID" and does not call the base Write. Entities therefore
        /// round-trip all sixteen bytes, unlike the "RefHandle" form, which keeps only eight.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Write(GH_IO.Serialization.GH_IWriter pWriter)
        {
            pWriter.SetGuid("RefID", mReferenceID);
            System.GC.KeepAlive(this);
            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Read(GH_IO.Serialization.GH_IReader pReader)
        {
            Guid g = pReader.GetGuid("RefID");
            mReferenceID = g;
            System.GC.KeepAlive(this);
            return true;
        }
        #endregion

        #region "Implementation of TB.Goo.Geometric"
        public virtual Guid ReferenceID
        {
            get
            {
                return mReferenceID;
            }
            set
            {
                mReferenceID = value;
            }
        }

        public virtual bool IsReferencedGeometry
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var b = mReferenceID != Guid.Empty;
                System.GC.KeepAlive(this);
                return b;
            }
        }

        /// <summary>
        /// Delegates to IsObjectLoaded, so geometry and object loading share one state.
        /// </summary>
        public virtual bool IsGeometryLoaded
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool r = IsObjectLoaded;
                return r;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool LoadGeometry()
        {
            bool r = LoadGeometry(Rhino.RhinoDoc.ActiveDoc);
            System.GC.KeepAlive(this);
            return r;
        }

        /// <summary>
        /// Clone is given a null target; the cast then requires Clone's result to implement
        /// IGH_GeometricGoo, or it throws InvalidCastException.
        /// </summary>
        public virtual IGH_GeometricGoo DuplicateGeometry()
        {
            var v = (IGH_GeometricGoo)Clone((TB_Object)null);
            return v;
        }

        /// <summary>
        /// BoundingBox is a struct, so the transform is applied to a local copy and the box behind
        /// Boundingbox is left unchanged.
        /// </summary>
        public virtual Rhino.Geometry.BoundingBox GetBoundingBox(Rhino.Geometry.Transform xform)
        {
            Rhino.Geometry.BoundingBox r;
            Rhino.Geometry.BoundingBox t = Boundingbox;
            t.Transform(xform);
            System.GC.KeepAlive(this);
            r = t;
            return r;
        }

        /// <summary>
        /// No morphing is done; the same instance is returned.
        /// </summary>
        public virtual IGH_GeometricGoo Morph(Rhino.Geometry.SpaceMorph morph)
        {
            return this;
        }

        /// <summary>
        /// Resets the cached clipping box to Empty. Subclasses clear their own caches first and
        /// then call this.
        /// </summary>
        public virtual void ClearCaches()
        {
            mClippingBox = Rhino.Geometry.BoundingBox.Empty;
            System.GC.KeepAlive(this);
        }
        #endregion

        #region "Override TB.Object Function"
        /// <summary>
        /// Uses the same non-empty Guid test as IsReferencedGeometry, so both properties always
        /// agree for entities.
        /// </summary>
        public override bool IsReferencedObject
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool r = IsReferencedGeometry;
                return r;
            }
        }

        /// <summary>
        /// Routes object loading to geometry loading, so the named-object style CastFrom path also
        /// loads geometry here.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool LoadObject(Rhino.RhinoDoc pDoc)
        {
            bool r = LoadGeometry(pDoc);
            return r;
        }
        #endregion

        #region "Implementation of Interface IGH_BakeAwareData"
        /// <summary>
        /// Draws the clipping box only when it is valid. An Empty box, as set by the constructors
        /// and ClearCaches, draws nothing. Colour and line thickness come from the preview
        /// arguments.
        /// </summary>
        public virtual void DrawViewportWires(GH_PreviewWireArgs args)
        {
            if (ClippingBox.IsValid)
            {

                int thickness = args.Thickness;
                System.Drawing.Color white = args.Color;
                Rhino.Geometry.BoundingBox clippingBox = ClippingBox;
                args.Pipeline.DrawBox(clippingBox, white, thickness);
            }
            System.GC.KeepAlive(this);
        }

        public virtual void DrawViewportMeshes(GH_PreviewMeshArgs args)
        {
        }
        #endregion

        #region "Implementation of TbRx.DbObject"
        public static unsafe TbRxClass* Class = Module1.pjb();

        public override unsafe TbRxClass* ObjectClass
        {
            get
            {
                return TB_Entity.Class;
            }
        }
        #endregion

        /// <summary>
        /// Cached clipping box; ClearCaches and the constructors set it to BoundingBox.Empty.
        /// </summary>
        private Rhino.Geometry.BoundingBox mClippingBox;
    }

    /// <summary>
    /// Plain holder for one piece of text with its font, height, placement plane and alignment.
    /// TB_BlockReference keeps a list of these.
    /// </summary>
    public class TB_TextAttribs
    {
        public string pText;
        public Font pFont;
        public double height;
        public Rhino.Geometry.Plane plane;
        public ContentAlignment attachment;
    }
    
    public partial class TB_Text : TB_Entity
    {
        public override unsafe TbRxClass* ObjectClass
        {
            get
            {
                return TB_Text.Class; ;
            }
        }
        public TB_Text(TbDbObjectId id):base(id)
        {
        }

        public TB_Text(Guid uuid):base(uuid)
        {       
        }

        public TB_Text():base()
        {
        }

        private void DisposeText()
        {
        }

        public virtual TB_Text Instantiate(TbDbObjectId id)
        {
            TB_Text t = default(TB_Text);
            return t;
        }

        public override string TypeName
        {
            get
            {
                return "Text";
            }
        }

        public override string TypeDescription
        {
            get
            {
                return TypeName;
            }
        }

        public override void ClearCaches()
        {
            base.ClearCaches();
        }

        public override void DrawViewportMeshes(GH_PreviewMeshArgs args)
        {
        }

        /// <summary>
        /// DisposeText is in a try block so base.Dispose(true) still runs if it throws. The
        /// finalizer path skips DisposeText and goes straight to the base.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DisposeText();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        #region "Implementation of TbRx.DbObject"
        public static unsafe TbRxClass* Class = Module1.pja();
        #endregion
    }
    
    public partial class TB_BlockReference : TB_Entity
    { 
        /// <summary>
        /// Cached display data: wires, texts and a mesh. The constructors and ClearCaches all set
        /// them to null.
        /// </summary>
        protected List<Rhino.Geometry.Curve> mWires = null;
        protected List<TB_TextAttribs> mTexts = null;
        protected Rhino.Geometry.Mesh mMesh = null;

        #region "Overriding TB.Grasshopper.TB_Object function"
        public override unsafe TbRxClass* ObjectClass
        {
            get
            {
                return TB_BlockReference.Class;
            }
        }

        public TB_BlockReference(TbDbObjectId id):base(id)
        {
            mWires = null;
            mTexts = null;
            mMesh = null;
        }

        public TB_BlockReference(Guid uuid):base(uuid)
        {
            mWires = null;
            mTexts = null;
            mMesh = null;
        }

        public TB_BlockReference():base()
        {
            mWires = null;
            mTexts = null;
            mMesh = null;
        }

        /// <summary>
        /// Drops all three caches and then lets the base reset the clipping box, so no cached data
        /// survives the call.
        /// </summary>
        public override void ClearCaches()
        {
            mWires = null;
            mTexts = null;
            mMesh = null;
            base.ClearCaches();
        }
        #endregion

        #region "Implementation of TbRx.DbObject"
        public static unsafe TbRxClass* Class = Module1.piz();
        #endregion
    }

    public partial class TB_Hatch : TB_Entity
    {
        /// <summary>
        /// Cached line segments that DrawViewportWires reads through the Wires property, along with
        /// cached breps.
        /// </summary>
        protected Rhino.Geometry.Line[] mWires = null;
        protected Rhino.Geometry.Brep[] mBreps = null;

        #region "Overriding TB.Grasshopper.TB_Object function"
        public override unsafe TbRxClass* ObjectClass
        {
            get
            {
                return TB_Hatch.Class;
            }
        }

        public TB_Hatch(TbDbObjectId id):base(id)
        {
        }

        public TB_Hatch(Guid uuid):base(uuid)
        {
        }

        public TB_Hatch():base()
        {
        }

        /// <summary>
        /// Resets the line cache and then the base clipping box.
        /// </summary>
        public override void ClearCaches()
        {
            mWires = null;
            base.ClearCaches();
        }

        /// <summary>
        /// Draws the lines from Wires in the preview colour and draws nothing when Wires is null.
        /// Unlike the base override, it does not draw the clipping box.
        /// </summary>
        public override void DrawViewportWires(GH_PreviewWireArgs args)
        {
            Rhino.Geometry.Line[] pWhires = null;
            pWhires = Wires;
            if (pWhires != null)
            {
                var col = args.Color;
                args.Pipeline.DrawLines(pWhires, col);
            }
            System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Returns one list with every outer boundary curve first and every inner curve after it.
        /// The inner curves are appended to the list that BoundaryCurves returned, not to a copy of
        /// it.
        /// </summary>
        public List<Rhino.Geometry.Curve> BoundaryCurvesAll()
        {
            List<Rhino.Geometry.Curve> outer = null;
            List<Rhino.Geometry.Curve> inner = null;
            BoundaryCurves(ref outer, ref inner);
            for (int i = 0; i < inner.Count; i = i+1)
            {
                Rhino.Geometry.Curve b = inner[i];
                outer.Add(b);
            }
            System.GC.KeepAlive(this);
            return outer;
        }

        #endregion

        #region "Implementation of TbRx.DbObject"
        public static unsafe TbRxClass* Class = Module1.piy();
        #endregion
    }
    
    public class TB_HatchPattern : TB_NamedObject, IGH_BakeAwareData
    {
        public unsafe TB_HatchPattern(UInt64 handle, char* name) : base(handle, name)
        {
        }

        public TB_HatchPattern() : base()
        {
        }

        #region "Overriding IGH_Goo Function"
        /// <summary>
        /// Same cast rule as TB_Block: a GH_String is read as a hatch pattern name and loaded from
        /// the active document; anything else goes to the base cast.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool CastFrom(object pObject)
        {
            GH_String s0 = default(GH_String);
            s0 = pObject as GH_String;
            if (object.ReferenceEquals(s0, null))
            {
                System.GC.KeepAlive(this);
                return base.CastFrom(pObject);
            }
            mName = s0.Value;
            bool r = LoadObject(Rhino.RhinoDoc.ActiveDoc);
            System.GC.KeepAlive(this);
            return r;
        }
        #endregion

        #region "Implementation of TbRx.DbObject"
        public static unsafe TbRxClass* Class = Module1.pix();

        public override unsafe TbRxClass* ObjectClass
        {
            get
            {
                return TB_HatchPattern.Class;
            }
        }
        #endregion
    }

    public class TB_Linetype : TB_NamedObject, IGH_BakeAwareData
    {
        public unsafe TB_Linetype(UInt64 handle, char* pName) : base(handle, pName)
        {
        }

        public TB_Linetype() : base()
        {
        }

        #region "Overriding IGH_Goo Function"
        /// <summary>
        /// A GH_String is read as a linetype name and loaded from the active document; any other
        /// input goes to the base cast.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool CastFrom(object pObject)
        {
            GH_String s0 = default(GH_String);
            s0 = pObject as GH_String;
            if (object.ReferenceEquals(s0, null))
            {
                System.GC.KeepAlive(this);
                return base.CastFrom(pObject);
            }
            mName = s0.Value;
            bool r = LoadObject(Rhino.RhinoDoc.ActiveDoc);
            System.GC.KeepAlive(this);
            return r;
        }
        #endregion

        #region "Implementation of TbRx.DbObject"
        public static unsafe TbRxClass* Class = Module1.piw();

        public override unsafe TbRxClass* ObjectClass
        {
            get
            {
                return TB_Linetype.Class;
            }
        }
        #endregion
    }

    public partial class TB_Parameter : TB_NamedObject, IGH_BakeAwareData
    {
        /// <summary>
        /// Category, type number and description of the parameter. The full constructor sets them;
        /// the other constructors clear them to null and 0.
        /// </summary>
        protected string mpCategory;
        protected int mType;
        protected string mpDescription;

        /// <summary>
        /// The try/finally disposes the object if any assignment throws, so a half-built parameter
        /// is not left undisposed.
        /// </summary>
        public TB_Parameter(string pName, string pCategory, int type, string pDescription):base()
        {
            var b = false;
            try
            {
                mName = pName;
                mpCategory = pCategory;
                mType = type;
                mpDescription = pDescription;
                b = true;
            }
            finally
            {
                if (b == false)
                {
                    base.Dispose(true);
                }
            }
        }
        
        public unsafe TB_Parameter(UInt64 h, char* pName):base(h, pName)
        {
        }

        public TB_Parameter(TbDbObjectId id):base(id)
        {
            var b = false;
            try
            {
                mpCategory = null;
                mType = 0;
                mpDescription = null;
                b = true;
            }
            finally
            {
                if (b == false)
                {
                    base.Dispose(true);
                }
            }
        }

        public TB_Parameter():base()
        {
            var b = false;
            try
            {
                mpCategory = null;
                mType = 0;
                mpDescription = null;
                b = true;
            }
            finally
            {
                if (b == false)
                {
                    base.Dispose(true);
                }
            }
        }

        private void DisposeParameter()
        {
        }

        #region "Override GH_Goo Function"
        public override string ToString()
        {
            string s = GetDisplayName();
            return s;
        }
        #endregion

        #region "Implementation of TbRx.DbObject"
        public static unsafe TbRxClass* Class = Module1.piv();

        public override unsafe TbRxClass* ObjectClass
        {
            get
            {
                return TB_Parameter.Class;
            }
        }

        public override string TypeName
        {
            get
            {
                return "Parameter";
            }
        }
        #endregion

        #region "Override IGH_Goo Function"
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool CastFrom(object pObject)
        {
            GH_String t;
            t = pObject as GH_String;
            if (object.ReferenceEquals(t, null))
            {
                System.GC.KeepAlive(this);
                return base.CastFrom(pObject);
            }
            mName = t.Value;
            bool r = LoadObject(Rhino.RhinoDoc.ActiveDoc);
            System.GC.KeepAlive(this);
            return r;
        }

        /// <summary>
        /// Succeeds when string can be assigned to T. For example, CastTo&lt;string&gt; and
        /// CastTo&lt;object&gt; both receive Name, while CastTo&lt;int&gt; returns false and leaves
        /// target unchanged.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool CastTo<T>(ref T target)
        {
            bool b;
            if (typeof(T).IsAssignableFrom(typeof(string)))
            {
                target = (T)(object)(Name);
                b = true;
            }
            else
                b = false;
            return b;
        }
        #endregion

        #region "Public Methods"
        /// <summary>
        /// Bundles the category, type and description getters into a new TB_ParameterOption.
        /// </summary>
        public TB_ParameterOption GetOptions()
        {
            var opt = new TB_ParameterOption(GetCategory(), GetType(), GetDescription());
            return opt;
        }

        /// <summary>
        /// Maps a type name to a number from 0 to 11. For example, "TbVtAngle" gives 6. An unknown
        /// name also gives 0, the same as "TbRxTextString". CompareTo uses the current culture's
        /// comparison, and a null pType throws.
        /// </summary>
        public static int TypeId(string pType)
        {
            if (pType.CompareTo("TbRxTextString") == 0)
                return 0;
            if (pType.CompareTo("TbVtInt32") == 0)
                return 1;
            if (pType.CompareTo("TbVtFloat64") == 0)
                return 2;
            if (pType.CompareTo("TbVtLength") == 0)
                return 3;
            if (pType.CompareTo("TbVtArea") == 0)
                return 4;
            if (pType.CompareTo("TbVtVolume") == 0)
                return 5;
            if (pType.CompareTo("TbVtAngle") == 0)
                return 6;
            if (pType.CompareTo("TbVtScale") == 0)
                return 7;
            if (pType.CompareTo("TbVtRatio") == 0)
                return 8;
            if (pType.CompareTo("TbVtPercentage") == 0)
                return 9;
            if (pType.CompareTo("TbVtCurrency") == 0)
                return 10;
            if (pType.CompareTo("TbVtBool") == 0)
                return 11;
            return 0;
        }

        public static unsafe int TypeIdFromClass(TbRxClass* pClassType)
        {
            int r = Module1.GetClassKind(pClassType);
            return r;
        }

        /// <summary>
        /// Picks a zero or empty default value for a class. The first pje test that passes decides
        /// the result: integer and boolean classes get GH_Integer(0) and GH_Boolean(false), the
        /// numeric kinds get GH_Number(0.0), and anything unmatched falls back to an empty
        /// GH_String.
        /// </summary>
        public static unsafe IGH_Goo DefaultGooFromTbRx(TbRxClass* pClassType)
        {
            IGH_Goo goo;
            if (Module1.pje(pClassType, Module1.pmh()))
            {
                goo = new GH_String("");
            }
            else if (Module1.pje(pClassType, Module1.lhe()))
            {
                goo = new GH_Integer(0);
            }
            else if (Module1.pje(pClassType, Module1.pch()))
            {
                goo = new GH_Number(0.00);
            }
            else if (Module1.pje(pClassType, Module1.pcg()))
            {
                goo = new GH_Number(0.00);
            }
            else if (Module1.pje(pClassType, Module1.lws()))
            {
                goo = new GH_Number(0.00);
            }
            else if (Module1.pje(pClassType, Module1.pcf()))
            {
                goo = new GH_Number(0.00);
            }
            else if (Module1.pje(pClassType, Module1.pce()))
            {
                goo = new GH_Number(0.00);
            }
            else if (Module1.pje(pClassType, Module1.pcd()))
            {
                goo = new GH_Number(0.00);
            }
            else if (Module1.pje(pClassType, Module1.pcc()))
            {
                goo = new GH_Number(0.00);
            }
            else if (Module1.pje(pClassType, Module1.pcb()))
            {
                goo = new GH_Number(0.00);
            }
            else if (Module1.pje(pClassType, Module1.lhy()))
            {
                goo = new GH_Boolean(false);
            }
            else if (Module1.pje(pClassType, Module1.pci()))
            {
                goo = new GH_Number(0.00);
            }
            else
            {
                goo = new GH_String("");
            }
            return goo;
        }

        /// <summary>
        /// Looks up the class for the type number and passes it, with the other values, to
        /// SetGeometryProperty, returning that call's status. The initial eOk is always
        /// overwritten.
        /// </summary>
        public static unsafe Belvavia.ErrorStatus AppendToRhinoObject(Rhino.Geometry.GeometryBase pGeometry, [MarshalAs(UnmanagedType.U1)] bool isByDocument, string pName, string pCategory, int type, string pDescription)
        {
            Belvavia.ErrorStatus r = Belvavia.ErrorStatus.eOk;
            r = Module1.SetGeometryProperty(pGeometry, Module1.GetClassByType(type), isByDocument, pName, pCategory, pDescription);
            return r;
        }
        #endregion

        /// <summary>
        /// DisposeParameter runs in a try block so the base disposal always follows. The finalizer
        /// path goes straight to the base.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DisposeParameter();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }  
}
