/*
 * Bridges native code and managed Grasshopper geometry by storing GCHandle values in the m_Ptr
 * field of native handle structs. A Write method allocates a handle that keeps a goo object from
 * being collected and stores it in the slot. The matching Read methods turn that pointer back into
 * the object, and the Release methods free the handle and null the field. So each slot's life is
 * one Write, any number of Reads, then one Release. Other helpers forward to native extension and
 * pointer routines, move or copy raw element arrays, return fixed answers for a set of native
 * value types, and do range-checked integer writes through pointers that return false instead of
 * writing when a value does not fit.
 */
using System;
using System.Runtime.InteropServices;

internal unsafe partial class Module1 {

    /// <summary>
    /// Frees the GCHandle that WriteBrep stored in a BrepHandle and clears the slot. After this the
    /// GH_Brep is no longer held through this struct. ReadBrep and ReadBrepValue must not be used
    /// on it again until WriteBrep stores a new handle.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    internal static void ReleaseBrepHandle(BrepHandle* b) {
        // m_Ptr holds the raw handle value that WriteBrep produced from GCHandle.Alloc. Wrapping
        // it in an IntPtr gives the form the explicit GCHandle conversion accepts.
        IntPtr intptrHandle = new IntPtr( ((BrepHandle*)b)->m_Ptr);
        GCHandle gch = (GCHandle)intptrHandle;
        // Free returns the handle table entry. m_Ptr is nulled right after, so the struct does not
        // keep carrying the value of a freed handle.
        gch.Free();
        ((BrepHandle*)b)->m_Ptr = null;}
    /// <summary>
    /// Reports IsReferencedGeometry of the brep goo found for this handle, which tells whether it
    /// refers to document geometry rather than holding its own. The bool crosses to native callers
    /// as one byte.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasReferencedBrep(NativeHandle05* b) {
        bool __rhcs_retVal;
            // The NativeHandle05 pointer is reinterpreted as NativeHandle18 for GetBrepGoo. The
            // goo is then viewed as GH_GeometricGoo<Brep> to reach IsReferencedGeometry.
            __rhcs_retVal = ((Grasshopper.Kernel.Types.GH_GeometricGoo<Rhino.Geometry.Brep>)GetBrepGoo(((NativeHandle18*)b))).IsReferencedGeometry;
        return __rhcs_retVal;
    }
    /// <summary>
    /// Returns IsGeometryLoaded of the brep goo, looked up through the same pointer
    /// reinterpretation as HasReferencedBrep, marshaled as a one-byte bool.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasLoadedBrep(NativeHandle05* b) {
        bool __rhcs_retVal;
            __rhcs_retVal = GetBrepGoo(((NativeHandle18*)b)).IsGeometryLoaded;
        return __rhcs_retVal;
    }
    /// <summary>
    /// Curve counterpart of ReleaseBrepHandle. It frees the GCHandle that WriteCurve stored and
    /// nulls m_Ptr, ending the hold on the GH_Curve.
    /// </summary>
    [System.Security.SecurityCritical()]
    [System.Diagnostics.DebuggerStepThrough()]
    internal static void ReleaseCurveHandle(CurveHandle* b) {
        IntPtr intptrHandle = new IntPtr( ((CurveHandle*)b)->m_Ptr);
        GCHandle gch = (GCHandle)intptrHandle;
        // Pair each WriteCurve with exactly one release. After the first call m_Ptr is null, not a
        // handle value.
        gch.Free();
        ((CurveHandle*)b)->m_Ptr = null;}
    /// <summary>
    /// Curve version of HasReferencedBrep. The pointer is reinterpreted as NativeHandle19 for
    /// GetCurveGoo, and the goo is viewed as GH_GeometricGoo&lt;Curve&gt;.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasReferencedCurve(NativeHandle06* b) {
        bool __rhcs_retVal;
            __rhcs_retVal = ((Grasshopper.Kernel.Types.GH_GeometricGoo<Rhino.Geometry.Curve>)GetCurveGoo(((NativeHandle19*)b))).IsReferencedGeometry;
        return __rhcs_retVal;
    }
    /// <summary>
    /// Returns IsGeometryLoaded of the curve goo found through GetCurveGoo, marshaled as a one-byte
    /// bool.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasLoadedCurve(NativeHandle06* b) {
        bool __rhcs_retVal;
            __rhcs_retVal = GetCurveGoo(((NativeHandle19*)b)).IsGeometryLoaded;
        return __rhcs_retVal;
    }
    /// <summary>
    /// Frees the GCHandle that WritePoint stored in a PointHandle and nulls m_Ptr. Call it once per
    /// WritePoint.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    internal static void ReleasePointHandle(PointHandle* b) {
        IntPtr intptrHandle = new IntPtr( ((PointHandle*)b)->m_Ptr);
        GCHandle gch = (GCHandle)intptrHandle;
        gch.Free();
        ((PointHandle*)b)->m_Ptr = null;}
    /// <summary>
    /// Unlike the brep, curve and box versions, this reads IsReferencedGeometry straight from the
    /// GetPointGoo result, with no cast to GH_GeometricGoo.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasReferencedGeometry(NativeHandle13* b) {
        bool __rhcs_retVal;
            __rhcs_retVal = GetPointGoo(((NativeHandle29*)b)).IsReferencedGeometry;
        return __rhcs_retVal;
    }
    /// <summary>
    /// Point counterpart of HasLoadedBrep. It reads IsGeometryLoaded through GetPointGoo on the
    /// pointer viewed as NativeHandle29.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasLoadedGeometry(NativeHandle13* b) {
        bool __rhcs_retVal;
            __rhcs_retVal = GetPointGoo(((NativeHandle29*)b)).IsGeometryLoaded;
        return __rhcs_retVal;
    }
    /// <summary>
    /// Frees the GCHandle that WriteBox stored and nulls m_Ptr, so the GH_Box is no longer held
    /// through this struct.
    /// </summary>
    [System.Security.SecurityCritical()]
    [System.Diagnostics.DebuggerStepThrough()]
    internal static void ReleaseBoxHandle(BoxHandle* b) {
        IntPtr intptrHandle = new IntPtr( ((BoxHandle*)b)->m_Ptr);
        GCHandle gch = (GCHandle)intptrHandle;
        gch.Free();
        ((BoxHandle*)b)->m_Ptr = null;}
    /// <summary>
    /// Box version of HasReferencedBrep. It reinterprets the pointer as NativeHandle17 for
    /// GetBoxGoo and reads IsReferencedGeometry on the goo viewed as GH_GeometricGoo&lt;Box&gt;.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasReferencedBox(NativeHandle04* b) {
        bool __rhcs_retVal;
            __rhcs_retVal = ((Grasshopper.Kernel.Types.GH_GeometricGoo<Rhino.Geometry.Box>)GetBoxGoo(((NativeHandle17*)b))).IsReferencedGeometry;
        return __rhcs_retVal;
    }
    /// <summary>
    /// Returns IsGeometryLoaded of the box goo found through GetBoxGoo, marshaled as a one-byte
    /// bool.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasLoadedBox(NativeHandle04* b) {
        bool __rhcs_retVal;
            __rhcs_retVal = GetBoxGoo(((NativeHandle17*)b)).IsGeometryLoaded;
        return __rhcs_retVal;
    }
    /// <summary>
    /// Frees the GCHandle that WriteGoo stored in a GooHandle and nulls m_Ptr. The slot is typed
    /// only as IGH_Goo, so any goo written there is released the same way.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    internal static void ReleaseGooHandle(GooHandle* b) {
        IntPtr intptrHandle = new IntPtr( ((GooHandle*)b)->m_Ptr);
        GCHandle gch = (GCHandle)intptrHandle;
        gch.Free();
        ((GooHandle*)b)->m_Ptr = null;}
    /// <summary>
    /// Forwards to ResolveBrepEntity and returns its pointer unchanged; nothing is checked here.
    /// </summary>
    internal static TbGeBrepEnt* GetBrepEntity(BrepEntityRef* b) {
        TbGeBrepEnt* __rhcs_retVal;
            __rhcs_retVal = ResolveBrepEntity(b);
        return __rhcs_retVal;
    }
    /// <summary>
    /// Hands pObject to AttachToPointer for the pointer object b, viewing b as a TbRfPointer and
    /// the CurveBox as a TbRxObject. bAutoDelete travels as a one-byte bool, and the status from
    /// AttachToPointer is returned as it is.
    /// </summary>
    internal static Belvavia.ErrorStatus AttachObject(RfObjectPointer* b, CurveBox* pObject, [MarshalAs(UnmanagedType.U1)] bool bAutoDelete) {
        Belvavia.ErrorStatus __rhcs_retVal;
            __rhcs_retVal = AttachToPointer(((TbRfPointer*)b), ((TbRxObject*)pObject), bAutoDelete);
        return __rhcs_retVal;
    }
    /// <summary>
    /// Asks pObject, through QueryExtension, for the extension registered under the class from
    /// ProxyInterfaceClass. The result is cast to the proxy-interface type without any check.
    /// </summary>
    internal static TbRfProxyInterfacePE* GetProxyInterface(TbRxObject* pObject) {
        TbRfProxyInterfacePE* __rhcs_retVal;
            __rhcs_retVal = ((TbRfProxyInterfacePE*)QueryExtension(((TbRxObject*)pObject), ProxyInterfaceClass()));
        return __rhcs_retVal;
    }
    /// <summary>
    /// Same lookup as GetProxyInterface, but keyed by ObjectDetailsClass and starting from an
    /// entity pointer viewed as a TbRxObject.
    /// </summary>
    internal static TbRxObjectDetailsPE* GetEntityDetails(TbDbEntity* pObject) {
        TbRxObjectDetailsPE* __rhcs_retVal;
            __rhcs_retVal = ((TbRxObjectDetailsPE*)QueryExtension(((TbRxObject*)pObject), ObjectDetailsClass()));
        return __rhcs_retVal;
    }
    /// <summary>
    /// Returns the point pointer it receives, unchanged.
    /// </summary>
    internal static TbGePoint3d* PassThroughPoint3d(TbGePoint3d* _Arg) {
        TbGePoint3d* __rhcs_retVal;
        __rhcs_retVal = ((TbGePoint3d*)_Arg);
        return __rhcs_retVal;
    }
    /// <summary>
    /// Reads the pointer held in the first word of the block and passes it to FreeMemory. The block
    /// itself is not freed, and the stored pointer is not cleared.
    /// </summary>
    internal static void FreeNativeHandle(NativeBlock43* b) {
                FreeMemory(*((void**)b));
    }
    /// <summary>
    /// Treats the first word of the block as the start of an array of database pointers and returns
    /// the address of element A_0. Pointer arithmetic scales by pointer size, so in a 64-bit
    /// process A_0 = 3 gives the array start plus 24 bytes. No bounds check is made.
    /// </summary>
    internal static TbDbDatabase** GetDatabaseSlot(NativeBlock43* b, int A_0) {
        TbDbDatabase** __rhcs_retVal;
            __rhcs_retVal = *((TbDbDatabase***)b) + A_0;
        return __rhcs_retVal;
    }
    /// <summary>
    /// Returns the GH_Extrusion that the GCHandle in m_Ptr keeps alive. The handle stays allocated,
    /// so reads may repeat until it is released.
    /// </summary>
    [System.Security.SecuritySafeCritical()]
    internal static Grasshopper.Kernel.Types.GH_Extrusion ReadExtrusion(ExtrusionHandle* b) {
        Grasshopper.Kernel.Types.GH_Extrusion __rhcs_retVal;
            IntPtr intptrHandle = new IntPtr( ((ExtrusionHandle*)b)->m_Ptr);
            GCHandle gch = (GCHandle)intptrHandle;
            // The explicit cast throws InvalidCastException when the handle target is some other
            // type. A slot must only be read by the Read method that matches its Write method.
            __rhcs_retVal = (Grasshopper.Kernel.Types.GH_Extrusion)gch.Target;
        return __rhcs_retVal;
    }
    /// <summary>
    /// Same body as ReadExtrusion. Both return the very object held by the handle; Target gives a
    /// reference, not a copy.
    /// </summary>
    [System.Security.SecuritySafeCritical()]
    internal static Grasshopper.Kernel.Types.GH_Extrusion ReadExtrusionValue(ExtrusionHandle* b) {
        Grasshopper.Kernel.Types.GH_Extrusion __rhcs_retVal;
            IntPtr intptrHandle = new IntPtr( ((ExtrusionHandle*)b)->m_Ptr);
            GCHandle gch = (GCHandle)intptrHandle;
            __rhcs_retVal = (Grasshopper.Kernel.Types.GH_Extrusion)gch.Target;
        return __rhcs_retVal;
    }
    /// <summary>
    /// Returns the GH_SubD stored by WriteSubD, recovered from the handle value in m_Ptr.
    /// </summary>
    [System.Security.SecuritySafeCritical()]
    internal static Grasshopper.Kernel.Types.GH_SubD ReadSubD(SubDHandle* b) {
        Grasshopper.Kernel.Types.GH_SubD __rhcs_retVal;
            IntPtr intptrHandle = new IntPtr( ((SubDHandle*)b)->m_Ptr);
            GCHandle gch = (GCHandle)intptrHandle;
            __rhcs_retVal = (Grasshopper.Kernel.Types.GH_SubD)gch.Target;
        return __rhcs_retVal;
    }
    /// <summary>
    /// Same body as ReadSubD.
    /// </summary>
    [System.Security.SecuritySafeCritical()]
    internal static Grasshopper.Kernel.Types.GH_SubD ReadSubDValue(SubDHandle* b) {
        Grasshopper.Kernel.Types.GH_SubD __rhcs_retVal;
            IntPtr intptrHandle = new IntPtr( ((SubDHandle*)b)->m_Ptr);
            GCHandle gch = (GCHandle)intptrHandle;
            __rhcs_retVal = (Grasshopper.Kernel.Types.GH_SubD)gch.Target;
        return __rhcs_retVal;
    }
    /// <summary>
    /// Returns the GH_GeometryGroup stored by WriteGeometryGroup. The cast throws if the slot holds
    /// another type.
    /// </summary>
    [System.Security.SecuritySafeCritical()]
    internal static Grasshopper.Kernel.Types.GH_GeometryGroup ReadGeometryGroup(GeometryGroupHandle* b) {
        Grasshopper.Kernel.Types.GH_GeometryGroup __rhcs_retVal;
            IntPtr intptrHandle = new IntPtr( ((GeometryGroupHandle*)b)->m_Ptr);
            GCHandle gch = (GCHandle)intptrHandle;
            __rhcs_retVal = (Grasshopper.Kernel.Types.GH_GeometryGroup)gch.Target;
        return __rhcs_retVal;
    }
    /// <summary>
    /// Same body as ReadGeometryGroup.
    /// </summary>
    [System.Security.SecuritySafeCritical()]
    internal static Grasshopper.Kernel.Types.GH_GeometryGroup ReadGeometryGroupValue(GeometryGroupHandle* b) {
        Grasshopper.Kernel.Types.GH_GeometryGroup __rhcs_retVal;
            IntPtr intptrHandle = new IntPtr( ((GeometryGroupHandle*)b)->m_Ptr);
            GCHandle gch = (GCHandle)intptrHandle;
            __rhcs_retVal = (Grasshopper.Kernel.Types.GH_GeometryGroup)gch.Target;
        return __rhcs_retVal;
    }
    /// <summary>
    /// Returns the TB_Entity stored by WriteEntity, recovered from the GCHandle value in m_Ptr.
    /// </summary>
    [System.Security.SecuritySafeCritical()]
    internal static Quavevia.Grasshopper.Types.TB_Entity ReadEntity(EntityHandle* b) {
        Quavevia.Grasshopper.Types.TB_Entity __rhcs_retVal;
            IntPtr intptrHandle = new IntPtr( ((EntityHandle*)b)->m_Ptr);
            GCHandle gch = (GCHandle)intptrHandle;
            __rhcs_retVal = (Quavevia.Grasshopper.Types.TB_Entity)gch.Target;
        return __rhcs_retVal;
    }
    /// <summary>
    /// Returns the GH_Surface stored by WriteSurface.
    /// </summary>
    [System.Security.SecuritySafeCritical()]
    internal static Grasshopper.Kernel.Types.GH_Surface ReadSurface(SurfaceHandle* b) {
        Grasshopper.Kernel.Types.GH_Surface __rhcs_retVal;
            IntPtr intptrHandle = new IntPtr( ((SurfaceHandle*)b)->m_Ptr);
            GCHandle gch = (GCHandle)intptrHandle;
            __rhcs_retVal = (Grasshopper.Kernel.Types.GH_Surface)gch.Target;
        return __rhcs_retVal;
    }
    /// <summary>
    /// Same body as ReadSurface.
    /// </summary>
    [System.Security.SecuritySafeCritical()]
    internal static Grasshopper.Kernel.Types.GH_Surface ReadSurfaceValue(SurfaceHandle* b) {
        Grasshopper.Kernel.Types.GH_Surface __rhcs_retVal;
            IntPtr intptrHandle = new IntPtr( ((SurfaceHandle*)b)->m_Ptr);
            GCHandle gch = (GCHandle)intptrHandle;
            __rhcs_retVal = (Grasshopper.Kernel.Types.GH_Surface)gch.Target;
        return __rhcs_retVal;
    }
    /// <summary>
    /// Returns the GH_Mesh stored by WriteMesh.
    /// </summary>
    [System.Security.SecuritySafeCritical()]
    internal static Grasshopper.Kernel.Types.GH_Mesh ReadMesh(MeshHandle* b) {
        Grasshopper.Kernel.Types.GH_Mesh __rhcs_retVal;
            IntPtr intptrHandle = new IntPtr( ((MeshHandle*)b)->m_Ptr);
            GCHandle gch = (GCHandle)intptrHandle;
            __rhcs_retVal = (Grasshopper.Kernel.Types.GH_Mesh)gch.Target;
        return __rhcs_retVal;
    }
    /// <summary>
    /// Same body as ReadMesh.
    /// </summary>
    [System.Security.SecuritySafeCritical()]
    internal static Grasshopper.Kernel.Types.GH_Mesh ReadMeshValue(MeshHandle* b) {
        Grasshopper.Kernel.Types.GH_Mesh __rhcs_retVal;
            IntPtr intptrHandle = new IntPtr( ((MeshHandle*)b)->m_Ptr);
            GCHandle gch = (GCHandle)intptrHandle;
            __rhcs_retVal = (Grasshopper.Kernel.Types.GH_Mesh)gch.Target;
        return __rhcs_retVal;
    }
    /// <summary>
    /// Returns the GH_Brep stored by WriteBrep. It is valid only between WriteBrep and
    /// ReleaseBrepHandle.
    /// </summary>
    [System.Security.SecuritySafeCritical()]
    internal static Grasshopper.Kernel.Types.GH_Brep ReadBrep(BrepHandle* b) {
        Grasshopper.Kernel.Types.GH_Brep __rhcs_retVal;
            IntPtr intptrHandle = new IntPtr( ((BrepHandle*)b)->m_Ptr);
            GCHandle gch = (GCHandle)intptrHandle;
            __rhcs_retVal = (Grasshopper.Kernel.Types.GH_Brep)gch.Target;
        return __rhcs_retVal;
    }
    /// <summary>
    /// Same body as ReadBrep.
    /// </summary>
    [System.Security.SecuritySafeCritical()]
    internal static Grasshopper.Kernel.Types.GH_Brep ReadBrepValue(BrepHandle* b) {
        Grasshopper.Kernel.Types.GH_Brep __rhcs_retVal;
            IntPtr intptrHandle = new IntPtr( ((BrepHandle*)b)->m_Ptr);
            GCHandle gch = (GCHandle)intptrHandle;
            __rhcs_retVal = (Grasshopper.Kernel.Types.GH_Brep)gch.Target;
        return __rhcs_retVal;
    }
    /// <summary>
    /// Returns the GH_Curve stored by WriteCurve. It is valid only between WriteCurve and
    /// ReleaseCurveHandle.
    /// </summary>
    [System.Security.SecuritySafeCritical()]
    internal static Grasshopper.Kernel.Types.GH_Curve ReadCurve(CurveHandle* b) {
        Grasshopper.Kernel.Types.GH_Curve __rhcs_retVal;
            IntPtr intptrHandle = new IntPtr( ((CurveHandle*)b)->m_Ptr);
            GCHandle gch = (GCHandle)intptrHandle;
            __rhcs_retVal = (Grasshopper.Kernel.Types.GH_Curve)gch.Target;
        return __rhcs_retVal;
    }
    /// <summary>
    /// Same body as ReadCurve.
    /// </summary>
    [System.Security.SecuritySafeCritical()]
    internal static Grasshopper.Kernel.Types.GH_Curve ReadCurveValue(CurveHandle* b) {
        Grasshopper.Kernel.Types.GH_Curve __rhcs_retVal;
            IntPtr intptrHandle = new IntPtr( ((CurveHandle*)b)->m_Ptr);
            GCHandle gch = (GCHandle)intptrHandle;
            __rhcs_retVal = (Grasshopper.Kernel.Types.GH_Curve)gch.Target;
        return __rhcs_retVal;
    }
    /// <summary>
    /// Returns the GH_Point stored by WritePoint. It is valid only until ReleasePointHandle frees
    /// the handle.
    /// </summary>
    [System.Security.SecuritySafeCritical()]
    internal static Grasshopper.Kernel.Types.GH_Point ReadPoint(PointHandle* b) {
        Grasshopper.Kernel.Types.GH_Point __rhcs_retVal;
            IntPtr intptrHandle = new IntPtr( ((PointHandle*)b)->m_Ptr);
            GCHandle gch = (GCHandle)intptrHandle;
            __rhcs_retVal = (Grasshopper.Kernel.Types.GH_Point)gch.Target;
        return __rhcs_retVal;
    }
    /// <summary>
    /// Same body as ReadPoint.
    /// </summary>
    [System.Security.SecuritySafeCritical()]
    internal static Grasshopper.Kernel.Types.GH_Point ReadPointValue(PointHandle* b) {
        Grasshopper.Kernel.Types.GH_Point __rhcs_retVal;
            IntPtr intptrHandle = new IntPtr( ((PointHandle*)b)->m_Ptr);
            GCHandle gch = (GCHandle)intptrHandle;
            __rhcs_retVal = (Grasshopper.Kernel.Types.GH_Point)gch.Target;
        return __rhcs_retVal;
    }
    /// <summary>
    /// Returns the GH_Box stored by WriteBox. It is valid only until ReleaseBoxHandle frees the
    /// handle.
    /// </summary>
    [System.Security.SecuritySafeCritical()]
    internal static Grasshopper.Kernel.Types.GH_Box ReadBox(BoxHandle* b) {
        Grasshopper.Kernel.Types.GH_Box __rhcs_retVal;
            IntPtr intptrHandle = new IntPtr( ((BoxHandle*)b)->m_Ptr);
            GCHandle gch = (GCHandle)intptrHandle;
            __rhcs_retVal = (Grasshopper.Kernel.Types.GH_Box)gch.Target;
        return __rhcs_retVal;
    }
    /// <summary>
    /// Same body as ReadBox.
    /// </summary>
    [System.Security.SecuritySafeCritical()]
    internal static Grasshopper.Kernel.Types.GH_Box ReadBoxValue(BoxHandle* b) {
        Grasshopper.Kernel.Types.GH_Box __rhcs_retVal;
            IntPtr intptrHandle = new IntPtr( ((BoxHandle*)b)->m_Ptr);
            GCHandle gch = (GCHandle)intptrHandle;
            __rhcs_retVal = (Grasshopper.Kernel.Types.GH_Box)gch.Target;
        return __rhcs_retVal;
    }
    /// <summary>
    /// Returns whatever goo WriteGoo stored, as IGH_Goo. The cast accepts any object implementing
    /// that interface.
    /// </summary>
    [System.Security.SecuritySafeCritical()]
    internal static Grasshopper.Kernel.Types.IGH_Goo ReadGoo(GooHandle* b) {
        Grasshopper.Kernel.Types.IGH_Goo __rhcs_retVal;
            IntPtr intptrHandle = new IntPtr( ((GooHandle*)b)->m_Ptr);
            GCHandle gch = (GCHandle)intptrHandle;
            __rhcs_retVal = (Grasshopper.Kernel.Types.IGH_Goo)gch.Target;
        return __rhcs_retVal;
    }
    /// <summary>
    /// Same body as ReadGoo.
    /// </summary>
    [System.Security.SecuritySafeCritical()]
    internal static Grasshopper.Kernel.Types.IGH_Goo ReadGooValue(GooHandle* b) {
        Grasshopper.Kernel.Types.IGH_Goo __rhcs_retVal;
            IntPtr intptrHandle = new IntPtr( ((GooHandle*)b)->m_Ptr);
            GCHandle gch = (GCHandle)intptrHandle;
            __rhcs_retVal = (Grasshopper.Kernel.Types.IGH_Goo)gch.Target;
        return __rhcs_retVal;
    }
    /// <summary>
    /// Allocates a normal GCHandle for t and stores its value in m_Ptr, returning b so the call can
    /// be chained. The handle keeps t from being collected until ReleaseGooHandle frees it.
    /// </summary>
    internal static GooHandle* WriteGoo(GooHandle* b, Grasshopper.Kernel.Types.IGH_Goo t) {
            // Any earlier value in m_Ptr is overwritten, not freed. A slot that already holds a
            // handle should be released first.
            IntPtr intptrHandle = (IntPtr)GCHandle.Alloc(t);
            ((GooHandle*)b)->m_Ptr = intptrHandle.ToPointer();
            return (GooHandle*)b;
    }
    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static TbGePoint3d* PassThroughPoint3dValue(TbGePoint3d* _Val) {
        TbGePoint3d* __rhcs_retVal;
        __rhcs_retVal = ((TbGePoint3d*)_Val);
        return __rhcs_retVal;
    }
    /// <summary>
    /// Returns its argument unchanged, like PassThroughPoint3dValue.
    /// </summary>
    internal static TbGePoint3d* PassThroughPoint3dRef(TbGePoint3d* _Val) {
        TbGePoint3d* __rhcs_retVal;
        __rhcs_retVal = ((TbGePoint3d*)_Val);
        return __rhcs_retVal;
    }
    /// <summary>
    /// Returns the database pointer-to-pointer it receives, unchanged.
    /// </summary>
    internal static TbDbDatabase** PassThroughDatabasePointer(TbDbDatabase** _Arg) {
        TbDbDatabase** __rhcs_retVal;
        __rhcs_retVal = ((TbDbDatabase**)_Arg);
        return __rhcs_retVal;
    }
    /// <summary>
    /// Stores a new GCHandle for the GH_Extrusion in m_Ptr. ReadExtrusion and ReadExtrusionValue
    /// read it back.
    /// </summary>
    internal static ExtrusionHandle* WriteExtrusion(ExtrusionHandle* b, Grasshopper.Kernel.Types.GH_Extrusion t) {
            IntPtr intptrHandle = (IntPtr)GCHandle.Alloc(t);
            ((ExtrusionHandle*)b)->m_Ptr = intptrHandle.ToPointer();
            return (ExtrusionHandle*)b;
    }
    /// <summary>
    /// Stores a new GCHandle for the GH_SubD in m_Ptr, read back by ReadSubD and ReadSubDValue.
    /// </summary>
    internal static SubDHandle* WriteSubD(SubDHandle* b, Grasshopper.Kernel.Types.GH_SubD t) {
            IntPtr intptrHandle = (IntPtr)GCHandle.Alloc(t);
            ((SubDHandle*)b)->m_Ptr = intptrHandle.ToPointer();
            return (SubDHandle*)b;
    }
    /// <summary>
    /// Stores a new GCHandle for the GH_GeometryGroup, read back by the two ReadGeometryGroup
    /// methods.
    /// </summary>
    internal static GeometryGroupHandle* WriteGeometryGroup(GeometryGroupHandle* b, Grasshopper.Kernel.Types.GH_GeometryGroup t) {
            IntPtr intptrHandle = (IntPtr)GCHandle.Alloc(t);
            ((GeometryGroupHandle*)b)->m_Ptr = intptrHandle.ToPointer();
            return (GeometryGroupHandle*)b;
    }
    /// <summary>
    /// Stores a new GCHandle for the TB_Entity, read back by ReadEntity.
    /// </summary>
    internal static EntityHandle* WriteEntity(EntityHandle* b, Quavevia.Grasshopper.Types.TB_Entity t) {
            IntPtr intptrHandle = (IntPtr)GCHandle.Alloc(t);
            ((EntityHandle*)b)->m_Ptr = intptrHandle.ToPointer();
            return (EntityHandle*)b;
    }
    /// <summary>
    /// Stores a new GCHandle for the GH_Surface, overwriting whatever m_Ptr held.
    /// </summary>
    internal static SurfaceHandle* WriteSurface(SurfaceHandle* b, Grasshopper.Kernel.Types.GH_Surface t) {
            IntPtr intptrHandle = (IntPtr)GCHandle.Alloc(t);
            ((SurfaceHandle*)b)->m_Ptr = intptrHandle.ToPointer();
            return (SurfaceHandle*)b;
    }
    /// <summary>
    /// Stores a new GCHandle for the GH_Mesh, overwriting whatever m_Ptr held.
    /// </summary>
    internal static MeshHandle* WriteMesh(MeshHandle* b, Grasshopper.Kernel.Types.GH_Mesh t) {
            IntPtr intptrHandle = (IntPtr)GCHandle.Alloc(t);
            ((MeshHandle*)b)->m_Ptr = intptrHandle.ToPointer();
            return (MeshHandle*)b;
    }
    /// <summary>
    /// Stores a new GCHandle for the GH_Brep; ReleaseBrepHandle is the call that frees it.
    /// </summary>
    internal static BrepHandle* WriteBrep(BrepHandle* b, Grasshopper.Kernel.Types.GH_Brep t) {
            IntPtr intptrHandle = (IntPtr)GCHandle.Alloc(t);
            ((BrepHandle*)b)->m_Ptr = intptrHandle.ToPointer();
            return (BrepHandle*)b;
    }
    /// <summary>
    /// Stores a new GCHandle for the GH_Curve; ReleaseCurveHandle is the call that frees it.
    /// </summary>
    internal static CurveHandle* WriteCurve(CurveHandle* b, Grasshopper.Kernel.Types.GH_Curve t) {
            IntPtr intptrHandle = (IntPtr)GCHandle.Alloc(t);
            ((CurveHandle*)b)->m_Ptr = intptrHandle.ToPointer();
            return (CurveHandle*)b;
    }
    /// <summary>
    /// Stores a new GCHandle for the GH_Point; ReleasePointHandle is the call that frees it.
    /// </summary>
    internal static PointHandle* WritePoint(PointHandle* b, Grasshopper.Kernel.Types.GH_Point t) {
            IntPtr intptrHandle = (IntPtr)GCHandle.Alloc(t);
            ((PointHandle*)b)->m_Ptr = intptrHandle.ToPointer();
            return (PointHandle*)b;
    }
    /// <summary>
    /// Stores a new GCHandle for the GH_Box; ReleaseBoxHandle is the call that frees it.
    /// </summary>
    internal static BoxHandle* WriteBox(BoxHandle* b, Grasshopper.Kernel.Types.GH_Box t) {
            IntPtr intptrHandle = (IntPtr)GCHandle.Alloc(t);
            ((BoxHandle*)b)->m_Ptr = intptrHandle.ToPointer();
            return (BoxHandle*)b;
    }
    /// <summary>
    /// Moves nCount points from pSource to pDest with memmove, which allows the two ranges to
    /// overlap. The byte count is nCount * 24, so 10 points move 240 bytes. nBufLen is not
    /// consulted, so the caller must make sure pDest has room for nCount points.
    /// </summary>
    internal static void MovePoint3dArray(TbGePoint3d* pDest, ulong nBufLen, TbGePoint3d* pSource, ulong nCount) {
        memmove(((void*)pDest), ((void*)pSource), nCount * 24);
    }
    /// <summary>
    /// Same byte count as MovePoint3dArray, but with memcpy, whose result is undefined when the
    /// ranges overlap. Use the move version when they might.
    /// </summary>
    internal static void CopyPoint3dArray(TbGePoint3d* pDest, ulong nBufLen, TbGePoint3d* pSource, ulong nCount) {
        memcpy(((void*)pDest), ((void*)pSource), nCount * 24);
    }
    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static TbDbDatabase** PassThroughDatabasePointerValue(TbDbDatabase** _Val) {
        TbDbDatabase** __rhcs_retVal;
        __rhcs_retVal = ((TbDbDatabase**)_Val);
        return __rhcs_retVal;
    }
    /// <summary>
    /// Moves nCount entries of 8 bytes each with memmove, so 4 entries move 32 bytes. Overlapping
    /// ranges are allowed, and nBufLen is not checked against nCount.
    /// </summary>
    internal static void MoveDatabasePointerArray(TbDbDatabase** pDest, ulong nBufLen, TbDbDatabase** pSource, ulong nCount) {
        memmove(((void*)pDest), ((void*)pSource), nCount * 8);
    }
    /// <summary>
    /// memcpy form of MoveDatabasePointerArray, with the same 8-byte stride. Source and destination
    /// must not overlap.
    /// </summary>
    internal static void CopyDatabasePointerArray(TbDbDatabase** pDest, ulong nBufLen, TbDbDatabase** pSource, ulong nCount) {
        memcpy(((void*)pDest), ((void*)pSource), nCount * 8);
    }
    /// <summary>
    /// Releases the pointer object by passing it, viewed as NativeBlock49, to ReleasePointer.
    /// </summary>
    internal static void DisposeRfPointer(RfObjectPointer* b) {
                ReleasePointer(((NativeBlock49*)b));
    }
    /// <summary>
    /// Returns the class descriptor from PointerClassInfo; b is not read.
    /// </summary>
    internal static TbRxClass* GetPointerRxClass(RfObjectPointer* b) {
        TbRxClass* __rhcs_retVal;
            __rhcs_retVal = ((TbRxClass*)PointerClassInfo());
        return __rhcs_retVal;
    }
    /// <summary>
    /// Returns the object the pointer refers to, fetched by GetPointerTarget and cast to CurveBox.
    /// </summary>
    internal static CurveBox* GetPointerObject(RfObjectPointer* b) {
        CurveBox* __rhcs_retVal;
            __rhcs_retVal = ((CurveBox*)GetPointerTarget(((TbRfPointer*)b)));
        return __rhcs_retVal;
    }
    /// <summary>
    /// Returns the class descriptor from PointerBaseClassInfo; b is not read.
    /// </summary>
    internal static TbRxClass* GetPointerRxClassFallback(RfObjectPointer* b) {
        TbRxClass* __rhcs_retVal;
            __rhcs_retVal = ((TbRxClass*)PointerBaseClassInfo());
        return __rhcs_retVal;
    }
    /// <summary>
    /// Returns eNotApplicable whatever the arguments are.
    /// </summary>
    internal static Belvavia.ErrorStatus ReturnNotSupportedStatus(DictionaryValue* b, TbRxObject* A_0) {
        Belvavia.ErrorStatus __rhcs_retVal;
                __rhcs_retVal = Belvavia.ErrorStatus.eNotApplicable;
        return __rhcs_retVal;
    }
    /// <summary>
    /// Returns false for every input.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsNotSupported(DictionaryValue* b, TbRxObject* A_0) {
        bool __rhcs_retVal;
                __rhcs_retVal = false;
        return __rhcs_retVal;
    }
    /// <summary>
    /// Destroys the value by calling DestroyRfValue on it, viewed as TbRfValue.
    /// </summary>
    internal static void DisposeRfValue(DictionaryValue* b) {
                DestroyRfValue(((TbRfValue*)b));
    }
    /// <summary>
    /// Disposes through DisposeListValueCore on the pointer viewed as ListValueCore.
    /// </summary>
    internal static void DisposeBaseValue(ListValueBase* b) {
                DisposeListValueCore(((ListValueCore*)b));
    }
    /// <summary>
    /// Delegates to DisposeBaseValue, which in turn calls DisposeListValueCore.
    /// </summary>
    internal static void DisposeDerivedValue(ListValue* b) {
                DisposeBaseValue(((ListValueBase*)b));
    }
    /// <summary>
    /// Returns the class descriptor from ListValueClassInfo.
    /// </summary>
    internal static TbRxClass* GetValueRxClass(ListValue* b) {
        TbRxClass* __rhcs_retVal;
            __rhcs_retVal = ((TbRxClass*)ListValueClassInfo());
        return __rhcs_retVal;
    }
    /// <summary>
    /// Reports every comparison as kNotOrderable, so these values have no ordering.
    /// </summary>
    internal static TbRx.Ordering CompareUnordered(DictionaryValue* b, TbRxObject* A_0) {
        TbRx.Ordering __rhcs_retVal;
                __rhcs_retVal = TbRx.Ordering.kNotOrderable;
        return __rhcs_retVal;
    }
    /// <summary>
    /// Returns the constant 16 for every value.
    /// </summary>
    internal static uint GetValueSize16(DictionaryValue* b) {
        uint __rhcs_retVal;
            __rhcs_retVal = 16;
        return __rhcs_retVal;
    }
    /// <summary>
    /// KeyedDictionaryValue counterpart of ReturnNotSupportedStatus; it returns eNotApplicable for
    /// any input.
    /// </summary>
    internal static Belvavia.ErrorStatus ReturnNotSupportedForGv(KeyedDictionaryValue* b, TbRxObject* A_0) {
        Belvavia.ErrorStatus __rhcs_retVal;
                __rhcs_retVal = Belvavia.ErrorStatus.eNotApplicable;
        return __rhcs_retVal;
    }
    /// <summary>
    /// Returns false for every input.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsNotSupportedForGv(KeyedDictionaryValue* b, TbRxObject* A_0) {
        bool __rhcs_retVal;
                __rhcs_retVal = false;
        return __rhcs_retVal;
    }
    /// <summary>
    /// Destroys the value through DestroyRfValue, viewed as TbRfValue.
    /// </summary>
    internal static void DisposeRfValueGv(KeyedDictionaryValue* b) {
                DestroyRfValue(((TbRfValue*)b));
    }
    /// <summary>
    /// Disposes through DisposeStatsValueCore on the pointer viewed as StatsValueCore.
    /// </summary>
    internal static void DisposeIntermediateValue(StatsValueBase* b) {
                DisposeStatsValueCore(((StatsValueCore*)b));
    }
    /// <summary>
    /// Delegates to DisposeIntermediateValue, which calls DisposeStatsValueCore.
    /// </summary>
    internal static void DisposeDerivedIntermediateValue(StatsValue* b) {
                DisposeIntermediateValue(((StatsValueBase*)b));
    }
    /// <summary>
    /// Returns the class descriptor from StatsValueClassInfo.
    /// </summary>
    internal static TbRxClass* GetIntermediateRxClass(StatsValue* b) {
        TbRxClass* __rhcs_retVal;
            __rhcs_retVal = ((TbRxClass*)StatsValueClassInfo());
        return __rhcs_retVal;
    }
    /// <summary>
    /// Reports every comparison as kNotOrderable.
    /// </summary>
    internal static TbRx.Ordering CompareUnorderedGv(KeyedDictionaryValue* b, TbRxObject* A_0) {
        TbRx.Ordering __rhcs_retVal;
                __rhcs_retVal = TbRx.Ordering.kNotOrderable;
        return __rhcs_retVal;
    }
    /// <summary>
    /// Returns the constant 16 for every value.
    /// </summary>
    internal static uint GetGvSize16(KeyedDictionaryValue* b) {
        uint __rhcs_retVal;
            __rhcs_retVal = 16;
        return __rhcs_retVal;
    }
    /// <summary>
    /// Returns eNotApplicable for any input.
    /// </summary>
    internal static Belvavia.ErrorStatus ReturnNotSupportedForHa(IdsValue* b, TbRxObject* A_0) {
        Belvavia.ErrorStatus __rhcs_retVal;
                __rhcs_retVal = Belvavia.ErrorStatus.eNotApplicable;
        return __rhcs_retVal;
    }
    /// <summary>
    /// Returns false for every input.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsNotSupportedForHa(IdsValue* b, TbRxObject* A_0) {
        bool __rhcs_retVal;
                __rhcs_retVal = false;
        return __rhcs_retVal;
    }
    /// <summary>
    /// Last managed step of the id disposal chain. DisposeDzBase calls DisposeHbBase, which calls
    /// DisposeHaBase, which calls this, and this calls DestroyRfValue.
    /// </summary>
    internal static void DisposeRfValueHa(IdsValue* b) {
                DestroyRfValue(((TbRfValue*)b));
    }
    /// <summary>
    /// Steps one level down the chain by viewing the pointer as IdsValue.
    /// </summary>
    internal static void DisposeHaBase(IdsArrayBase* b) {
                DisposeRfValueHa(((IdsValue*)b));
    }
    /// <summary>
    /// Steps one level down the chain by viewing the pointer as IdsArrayBase.
    /// </summary>
    internal static void DisposeHbBase(IdsBase* b) {
                DisposeHaBase(((IdsArrayBase*)b));
    }
    /// <summary>
    /// Entry point of the id disposal chain for IdList, viewed as IdsBase.
    /// </summary>
    internal static void DisposeDzBase(IdList* b) {
                DisposeHbBase(((IdsBase*)b));
    }
    /// <summary>
    /// Returns the class descriptor from IdListClassInfo.
    /// </summary>
    internal static TbRxClass* GetDzRxClass(IdList* b) {
        TbRxClass* __rhcs_retVal;
            __rhcs_retVal = ((TbRxClass*)IdListClassInfo());
        return __rhcs_retVal;
    }
    /// <summary>
    /// Reports every comparison as kNotOrderable.
    /// </summary>
    internal static TbRx.Ordering CompareUnorderedHa(IdsValue* b, TbRxObject* A_0) {
        TbRx.Ordering __rhcs_retVal;
                __rhcs_retVal = TbRx.Ordering.kNotOrderable;
        return __rhcs_retVal;
    }
    /// <summary>
    /// Returns the constant 24 for every value.
    /// </summary>
    internal static uint GetHaSize24(IdsValue* b) {
        uint __rhcs_retVal;
            __rhcs_retVal = 24;
        return __rhcs_retVal;
    }
    /// <summary>
    /// Returns eNotApplicable for any input.
    /// </summary>
    internal static Belvavia.ErrorStatus ReturnNotSupportedForHe(DatabaseIdsValue* b, TbRxObject* A_0) {
        Belvavia.ErrorStatus __rhcs_retVal;
                __rhcs_retVal = Belvavia.ErrorStatus.eNotApplicable;
        return __rhcs_retVal;
    }
    /// <summary>
    /// Returns false for every input.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsNotSupportedForHe(DatabaseIdsValue* b, TbRxObject* A_0) {
        bool __rhcs_retVal;
                __rhcs_retVal = false;
        return __rhcs_retVal;
    }
    /// <summary>
    /// Last managed step of the database-id disposal chain. DisposeDyBase calls DisposeHfBase,
    /// which calls DisposeFaBase, which calls this, and this calls DestroyRfValue.
    /// </summary>
    internal static void DisposeRfValueHe(DatabaseIdsValue* b) {
                DestroyRfValue(((TbRfValue*)b));
    }
    /// <summary>
    /// Steps one level down by viewing the pointer as DatabaseIdsValue.
    /// </summary>
    internal static void DisposeFaBase(DatabaseIdsArrayBase* b) {
                DisposeRfValueHe(((DatabaseIdsValue*)b));
    }
    /// <summary>
    /// Steps one level down by viewing the pointer as DatabaseIdsArrayBase.
    /// </summary>
    internal static void DisposeHfBase(DatabaseIdsBase* b) {
                DisposeFaBase(((DatabaseIdsArrayBase*)b));
    }
    /// <summary>
    /// Entry point of the database-id disposal chain, viewing the pointer as DatabaseIdsBase.
    /// </summary>
    internal static void DisposeDyBase(DatabaseIdList* b) {
                DisposeHfBase(((DatabaseIdsBase*)b));
    }
    /// <summary>
    /// Returns the class descriptor from DatabaseIdListClassInfo.
    /// </summary>
    internal static TbRxClass* GetDyRxClass(DatabaseIdList* b) {
        TbRxClass* __rhcs_retVal;
            __rhcs_retVal = ((TbRxClass*)DatabaseIdListClassInfo());
        return __rhcs_retVal;
    }
    /// <summary>
    /// Reports every comparison as kNotOrderable.
    /// </summary>
    internal static TbRx.Ordering CompareUnorderedHe(DatabaseIdsValue* b, TbRxObject* A_0) {
        TbRx.Ordering __rhcs_retVal;
                __rhcs_retVal = TbRx.Ordering.kNotOrderable;
        return __rhcs_retVal;
    }
    /// <summary>
    /// Returns the constant 24 for every value.
    /// </summary>
    internal static uint GetHeSize24(DatabaseIdsValue* b) {
        uint __rhcs_retVal;
            __rhcs_retVal = 24;
        return __rhcs_retVal;
    }
    /// <summary>
    /// Returns eNotApplicable for any input.
    /// </summary>
    internal static Belvavia.ErrorStatus ReturnNotSupportedForHk(NumberObject* b, TbRxObject* A_0) {
        Belvavia.ErrorStatus __rhcs_retVal;
                __rhcs_retVal = Belvavia.ErrorStatus.eNotApplicable;
        return __rhcs_retVal;
    }
    /// <summary>
    /// Returns false for every input.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsNotSupportedForHk(NumberObject* b, TbRxObject* A_0) {
        bool __rhcs_retVal;
                __rhcs_retVal = false;
        return __rhcs_retVal;
    }
    /// <summary>
    /// Returns the class descriptor from ObjectBaseClassInfo; b is not read.
    /// </summary>
    internal static TbRxClass* GetCzRxClass(ObjectBase* b) {
        TbRxClass* __rhcs_retVal;
            __rhcs_retVal = ((TbRxClass*)ObjectBaseClassInfo());
        return __rhcs_retVal;
    }
    /// <summary>
    /// Three-way comparison. If A_0 is not of the class from Int32ClassInfo the result is
    /// kNotOrderable. Otherwise the number read through GetNumberValue(b) is compared with the one
    /// read through GetHandleValue(A_0). For example, 3 against 5 gives kLessThan, 5 against 3
    /// gives kGreaterThan, and 4 against 4 gives kEqual.
    /// </summary>
    internal static TbRx.Ordering CompareValues(NumberObject* b, TbRxObject* A_0) {
        TbRx.Ordering __rhcs_retVal;
            // The kind check comes first, so A_0 is viewed as a HandleObject only after IsKindOf
            // has accepted it.
            if ( !IsKindOf(A_0, Int32ClassInfo()) )
                __rhcs_retVal = TbRx.Ordering.kNotOrderable;
            else if ( *GetNumberValue(((NumberObject*)b)) < *GetHandleValue(((HandleObject*)A_0)))
                __rhcs_retVal = TbRx.Ordering.kLessThan;
            else if ( *GetNumberValue(((NumberObject*)b)) > *GetHandleValue(((HandleObject*)A_0)))
                __rhcs_retVal = TbRx.Ordering.kGreaterThan;
            else if ( *GetNumberValue(((NumberObject*)b)) == *GetHandleValue(((HandleObject*)A_0)))
                __rhcs_retVal = TbRx.Ordering.kEqual;
            else
                __rhcs_retVal = TbRx.Ordering.kNotOrderable;
        return __rhcs_retVal;
    }
    /// <summary>
    /// Returns the constant 4 for every value.
    /// </summary>
    internal static uint GetHkSize4(NumberObject* b) {
        uint __rhcs_retVal;
                __rhcs_retVal = 4;
        return __rhcs_retVal;
    }
    /// <summary>
    /// Writes s into the byte at t only when 0 ≤ s ≤ 255, and then returns true. Otherwise it
    /// returns false and leaves *t unchanged. For s = 200 the byte becomes 200; for s = 300 or s =
    /// -1 nothing is written.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryWriteByte(byte* t, int s) {
        bool __rhcs_retVal;
            ulong ref_0;
           // For a negative s this conversion yields a value near ulong.MaxValue. The s < 0 test
           // below rejects such values before the upper bound is checked.
           ref_0 = (ulong)s;
                // A value that passes both tests is stored through an sbyte view of t, which keeps
                // the same 8 bits. So 200 is read back through t as 200.
                if ( s < 0 )
                {
                            __rhcs_retVal = false;
                }
                else if ( ref_0 > 255 )
                {
                            __rhcs_retVal = false;
                }
                else
                {
                    *((sbyte*)t) = (sbyte)(s);
                    __rhcs_retVal = true;
                }
        return __rhcs_retVal;
    }
    /// <summary>
    /// Writes s only when it lies in -128..127, returning true. For example, 127 is stored, while
    /// 128 or -129 returns false with *t untouched.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryWriteSByte(sbyte* t, int s) {
        bool __rhcs_retVal;
            int ref_0;
           ref_0 = s;
                if ( ref_0 < -128 || ref_0 > 127 )
                {
                            __rhcs_retVal = false;
                }
                else
                {
                    *t = (sbyte)(s);
                    __rhcs_retVal = true;
                }
        return __rhcs_retVal;
    }
    /// <summary>
    /// Accepts 0..65535 and stores through a short view of t, which keeps the same 16 bits. So
    /// 65535 is read back through t as 65535, while 70000 or -1 returns false with nothing written.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryWriteUShort(ushort* t, int s) {
        bool __rhcs_retVal;
            ulong ref_0;
           ref_0 = (ulong)s;
                if ( s < 0 )
                {
                            __rhcs_retVal = false;
                }
                else if ( ref_0 > ushort.MaxValue )
                {
                            __rhcs_retVal = false;
                }
                else
                {
                    *((short*)t) = (short)(s);
                    __rhcs_retVal = true;
                }
        return __rhcs_retVal;
    }
    /// <summary>
    /// Writes s only when it lies in -32768..32767. For example, 40000 returns false and leaves *t
    /// as it was.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryWriteShort(short* t, int s) {
        bool __rhcs_retVal;
            int ref_0;
           ref_0 = s;
                if ( ref_0 < short.MinValue || ref_0 > short.MaxValue )
                {
                            __rhcs_retVal = false;
                }
                else
                {
                    *t = (short)(s);
                    __rhcs_retVal = true;
                }
        return __rhcs_retVal;
    }
    /// <summary>
    /// Only a negative s is rejected, since every non-negative int fits in uint. For example, s = 5
    /// is stored through an int view as 5, while s = -1 returns false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryWriteUInt(uint* t, int s) {
        bool __rhcs_retVal;
            ulong ref_0;
           ref_0 = (ulong)s;
                if ( s < 0 )
                {
                            __rhcs_retVal = false;
                }
                else if ( ref_0 > uint.MaxValue )
                {
                            __rhcs_retVal = false;
                }
                else
                {
                    *((int*)t) = s;
                    __rhcs_retVal = true;
                }
        return __rhcs_retVal;
    }
    /// <summary>
    /// As with TryWriteUInt, only a negative s is rejected. A non-negative s is stored through a
    /// long view, with the same bits as the ulong value.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryWriteULong(ulong* t, int s) {
        bool __rhcs_retVal;
            ulong ref_0;
           ref_0 = (ulong)(s);
                if ( s < 0 )
                {
                            __rhcs_retVal = false;
                }
                else if ( ref_0 > ulong.MaxValue )
                {
                            __rhcs_retVal = false;
                }
                else
                {
                    *((long*)t) = (long)(s);
                    __rhcs_retVal = true;
                }
        return __rhcs_retVal;
    }
    /// <summary>
    /// Every int lies within long, so *t receives s and true is returned for any s. For example, -7
    /// is stored as -7.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryWriteLong(long* t, int s) {
        bool __rhcs_retVal;
            long ref_0;
           ref_0 = s;
                if ( ref_0 < long.MinValue || ref_0 > long.MaxValue )
                {
                            __rhcs_retVal = false;
                }
                else
                {
                    *t = (long)(s);
                    __rhcs_retVal = true;
                }
        return __rhcs_retVal;
    }
    /// <summary>
    /// Converts s to float and stores it, since every int lies within the float range. Ints beyond
    /// 2^24 in magnitude may round; for example, 16777217 is stored as 16777216.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryWriteFloat(float* t, int s) {
        bool __rhcs_retVal;
            float ref_0;
           ref_0 = s;
                if ( ref_0 < float.MinValue || ref_0 > float.MaxValue )
                {
                            __rhcs_retVal = false;
                }
                else
                {
                    *t = (float)(s);
                    __rhcs_retVal = true;
                }
        return __rhcs_retVal;
    }
    /// <summary>
    /// Every int converts to double exactly, so *t receives s unchanged and true is returned.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryWriteDouble(double* t, int s) {
        bool __rhcs_retVal;
            double ref_0;
           ref_0 = s;
                if ( ref_0 < double.MinValue || ref_0 > double.MaxValue )
                {
                            __rhcs_retVal = false;
                }
                else
                {
                    *t = (double)(s);
                    __rhcs_retVal = true;
                }
        return __rhcs_retVal;
    }
    /// <summary>
    /// Byte values 0..255 all fit in int, so the value is widened, stored, and true returned.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryWriteIntFromByte(int* t, byte s) {
        bool __rhcs_retVal;
            ulong ref_0;
           ref_0 = s;
                if ( ref_0 > int.MaxValue )
                {
                            __rhcs_retVal = false;
                }
                else
                {
                    *t = s;
                    __rhcs_retVal = true;
                }
        return __rhcs_retVal;
    }
    /// <summary>
    /// sbyte values -128..127 all fit in int, so the value is widened with its sign and stored.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryWriteIntFromSByte(int* t, sbyte s) {
        bool __rhcs_retVal;
            int ref_0;
           ref_0 = s;
                if ( ref_0 < int.MinValue || ref_0 > int.MaxValue )
                {
                            __rhcs_retVal = false;
                }
                else
                {
                    *t = s;
                    __rhcs_retVal = true;
                }
        return __rhcs_retVal;
    }
    /// <summary>
    /// ushort values 0..65535 all fit in int, so the value is stored and true returned.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryWriteIntFromUShort(int* t, ushort s) {
        bool __rhcs_retVal;
            ulong ref_0;
           ref_0 = s;
                if ( ref_0 > int.MaxValue )
                {
                            __rhcs_retVal = false;
                }
                else
                {
                    *t = s;
                    __rhcs_retVal = true;
                }
        return __rhcs_retVal;
    }
    /// <summary>
    /// short values all fit in int, so the value is widened with its sign, stored, and true
    /// returned.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryWriteIntFromShort(int* t, short s) {
        bool __rhcs_retVal;
            int ref_0;
           ref_0 = s;
                if ( ref_0 < int.MinValue || ref_0 > int.MaxValue )
                {
                            __rhcs_retVal = false;
                }
                else
                {
                    *t = s;
                    __rhcs_retVal = true;
                }
        return __rhcs_retVal;
    }
}
