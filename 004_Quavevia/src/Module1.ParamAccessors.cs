/*
 * Connects native-side pointers to managed Grasshopper parameter objects and to reflection
 * objects. Slots for Type, FieldInfo and MethodInfo each store a GCHandle as a 64-bit value: Alloc
 * creates the handle, Get/Peek/Set reach its target, and Free releases it and zeroes the slot, so
 * these calls must stay in that order. The accessor groups (Extrusion, Hatch, Text, GeometryGroup,
 * Plane, Surface) each resolve b through their own helper and then read or change the data
 * mapping, the source and recipient counts, and the volatile data tree. They report problems as
 * Belvavia.ErrorStatus codes instead of throwing. The GetPersistent* overloads count
 * PersistentData branches and items in the same bounded way.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Quavevia.Grasshopper.Types;

internal partial class Module1 {
    /// <summary>
    /// The NativeBlock19 pointer is reinterpreted as a NativeBlock16 pointer before nzt gets it. No
    /// bytes are copied or converted, so the call depends on both layouts starting the same way.
    /// </summary>
    internal static unsafe std.NativeBlock40* ResolveBlock19(std.NativeBlock19* b) => nzt((std.NativeBlock16*)b);

    /// <summary>
    /// nzv(b) and nzw(b) are both taken from the same tree reference and evaluated left to right
    /// before nyj receives them.
    /// </summary>
    internal static unsafe void ClearTreeRef(std.NativeTreeRef* b) => nyj(nzv(b), nzw(b));

    [SecuritySafeCritical]
    internal static unsafe Type GetTypeHandleTarget(TypeHandleSlot* b)
    {
        // The first 8 bytes of the slot hold the IntPtr form of a GCHandle written by
        // AllocTypeHandle. The handle is rebuilt from that value and its target is cast to Type,
        // so the slot must have been allocated and not yet freed.
        return (Type)GCHandle.FromIntPtr(new IntPtr((void*)(long)*(ulong*)b)).Target;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe TypeHandleSlot* SetTypeHandleTarget(TypeHandleSlot* b, Type t)
    {
        // Reuses the handle already stored in the slot instead of allocating a new one, so the
        // slot value stays the same and only the referenced object changes. GCHandle is a struct,
        // but setting Target on this local copy still updates the runtime handle that the slot
        // points to.
        GCHandle handle = GCHandle.FromIntPtr(new IntPtr((void*)(long)*(ulong*)b));
        handle.Target = t;
        // Returning the same slot pointer lets callers chain further calls on it.
        return b;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeTypeHandle(TypeHandleSlot* b)
    {
        // Releases the handle and then zeroes the slot. Each AllocTypeHandle must therefore be
        // matched by exactly one FreeTypeHandle, and after this call Get and Set on the slot no
        // longer refer to a live handle.
        GCHandle.FromIntPtr(new IntPtr((void*)(long)*(ulong*)b)).Free();
        *(ulong*)b = 0UL;
    }

    /// <summary>
    /// GCHandle.Alloc(object) creates a normal, strong handle, which keeps t reachable until
    /// FreeTypeHandle runs. The handle's IntPtr is written over whatever the slot held, so a slot
    /// in use should be freed before it is allocated again.
    /// </summary>
    internal static unsafe TypeHandleSlot* AllocTypeHandle(TypeHandleSlot* b, Type t)
    {
        *(ulong*)b = (ulong)GCHandle.ToIntPtr(GCHandle.Alloc((object)t)).ToPointer();
        return b;
    }

    [SecuritySafeCritical]
    internal static unsafe System.Reflection.FieldInfo GetFieldHandleTarget(FieldHandleSlot* b)
    {
        // Uses the same slot layout as the Type slots, but casts the target to FieldInfo. A slot
        // holding any other kind of object makes this cast throw InvalidCastException.
        return (System.Reflection.FieldInfo)GCHandle.FromIntPtr(new IntPtr((void*)(long)*(ulong*)b)).Target;
    }

    [SecuritySafeCritical]
    internal static unsafe System.Reflection.FieldInfo PeekFieldHandleTarget(FieldHandleSlot* b)
    {
        // Reads the slot exactly as GetFieldHandleTarget does: the handle is rebuilt and its
        // target returned without being changed or released.
        return (System.Reflection.FieldInfo)GCHandle.FromIntPtr(new IntPtr((void*)(long)*(ulong*)b)).Target;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeFieldHandle(FieldHandleSlot* b)
    {
        // Frees the FieldInfo handle and clears the slot. The same one-Free-per-Alloc rule as
        // FreeTypeHandle applies.
        GCHandle.FromIntPtr(new IntPtr((void*)(long)*(ulong*)b)).Free();
        *(ulong*)b = 0UL;
    }

    /// <summary>
    /// Stores a new strong handle to t in the slot and returns the slot pointer. The handle keeps
    /// the FieldInfo reachable until FreeFieldHandle is called.
    /// </summary>
    internal static unsafe FieldHandleSlot* AllocFieldHandle(FieldHandleSlot* b, System.Reflection.FieldInfo t)
    {
        *(ulong*)b = (ulong)GCHandle.ToIntPtr(GCHandle.Alloc((object)t)).ToPointer();
        return b;
    }

    [SecuritySafeCritical]
    internal static unsafe System.Reflection.MethodInfo GetMethodHandleTarget(MethodHandleSlot* b)
    {
        // MethodInfo counterpart of the Type and FieldInfo getters; the rebuilt handle's target is
        // cast to MethodInfo.
        return (System.Reflection.MethodInfo)GCHandle.FromIntPtr(new IntPtr((void*)(long)*(ulong*)b)).Target;
    }

    [SecuritySafeCritical]
    internal static unsafe System.Reflection.MethodInfo PeekMethodHandleTarget(MethodHandleSlot* b)
    {
        // Follows the same read path as GetMethodHandleTarget and leaves the handle untouched.
        return (System.Reflection.MethodInfo)GCHandle.FromIntPtr(new IntPtr((void*)(long)*(ulong*)b)).Target;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeMethodHandle(MethodHandleSlot* b)
    {
        // Releases the MethodInfo handle and zeroes the slot, so the slot can be passed to
        // AllocMethodHandle again.
        GCHandle.FromIntPtr(new IntPtr((void*)(long)*(ulong*)b)).Free();
        *(ulong*)b = 0UL;
    }

    /// <summary>
    /// Allocates a strong handle to the MethodInfo and writes its 64-bit value into the slot.
    /// </summary>
    internal static unsafe MethodHandleSlot* AllocMethodHandle(MethodHandleSlot* b, System.Reflection.MethodInfo t)
    {
        *(ulong*)b = (ulong)GCHandle.ToIntPtr(GCHandle.Alloc((object)t)).ToPointer();
        return b;
    }

    internal static unsafe Belvavia.ErrorStatus ExtrusionSetDataMapping(NativeHandle68* b, GhRxParam.Mapping mapping)
    {
        // Mapping values below kItemMapping or above kGridMapping return kRxInvalidInput and leave
        // the parameter unchanged. A value in range is cast to GH_DataMapping, which keeps its
        // number, and assigned to the object from oab(b); both branches of the comparison then
        // return kRxOk.
        return mapping < GhRxParam.Mapping.kItemMapping || mapping > GhRxParam.Mapping.kGridMapping ? Belvavia.ErrorStatus.kRxInvalidInput : (oab(b).DataMapping = (GH_DataMapping)mapping) == (GH_DataMapping)mapping ? Belvavia.ErrorStatus.kRxOk : Belvavia.ErrorStatus.kRxOk;
    }

    /// <summary>
    /// The cast back reads the live DataMapping setting, so it reflects any change made through
    /// ExtrusionSetDataMapping. Each in-range number must mean the same thing in both enums.
    /// </summary>
    internal static unsafe GhRxParam.Mapping ExtrusionGetDataMapping(NativeHandle68* b) => (GhRxParam.Mapping)oab(b).DataMapping;

    /// <summary>
    /// A plain type test on the object from oab(b). The result is marshalled to the native caller
    /// as a one-byte bool.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ExtrusionIsRcpAware(NativeHandle68* b) => (object)oab(b) is IRcpAwareObject;

    internal static unsafe int ExtrusionGetRecipients(NativeHandle68* b, NativeBlock39* recipients) => 0;

    internal static unsafe Belvavia.ErrorStatus ExtrusionGetRecipientsItem(NativeHandle68* b, int index, GhRxParam** pRecipient) => Belvavia.ErrorStatus.kRxNotInitialized;

    /// <summary>
    /// Read directly from the parameter's Recipients list at the time of the call, so the count
    /// follows wiring changes.
    /// </summary>
    internal static unsafe int ExtrusionGetRecipientsCount(NativeHandle68* b) => oab(b).Recipients.Count;

    internal static unsafe int ExtrusionGetSources(NativeHandle68* b, NativeBlock39* sources) => 0;

    internal static unsafe Belvavia.ErrorStatus ExtrusionGetSourcesItem(NativeHandle68* b, int index, GhRxParam** pSource) => Belvavia.ErrorStatus.kRxNotInitialized;

    /// <summary>
    /// Counts the parameter's Sources list, meaning the wires feeding into it.
    /// </summary>
    internal static unsafe int ExtrusionGetSourcesCount(NativeHandle68* b) => oab(b).Sources.Count;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ExtrusionQueryOption(NativeHandle68* b) => false;

    /// <summary>
    /// Data is cleared before the object is expired. ExpireSolution(false) marks the object as
    /// expired without asking the document to recompute, so the empty state lasts until something
    /// else starts a new solution.
    /// </summary>
    internal static unsafe Belvavia.ErrorStatus ExtrusionClearData(NativeHandle68* b)
    {
        ((IGH_ActiveObject)oab(b)).ClearData();
        ((IGH_DocumentObject)oab(b)).ExpireSolution(false);
        return Belvavia.ErrorStatus.kRxOk;
    }

    /// <summary>
    /// Looks up one value in the volatile tree in two bounded steps, first the path and then the
    /// item, and returns a status code for each failure. Example: with 2 paths, pathIndex 2 gives
    /// kRxIllegalIndex; with a 3-item branch, valueIndex 3 also gives kRxIllegalIndex, and a null
    /// entry gives kRxNullEntityPointer.
    /// </summary>
    internal static unsafe Belvavia.ErrorStatus ExtrusionGetValue(NativeHandle68* b, int pathIndex, int valueIndex, GhRxGoo** pValue)
    {
        if (pathIndex < 0 || pathIndex >= oab(b).VolatileData.PathCount)
            return Belvavia.ErrorStatus.kRxIllegalIndex;
        // get_Branch is the indexed Branch property called by its accessor name. pathIndex has
        // already been checked against PathCount.
        IList branch = oab(b).VolatileData.get_Branch(pathIndex);
        if (branch == null)
            return Belvavia.ErrorStatus.kRxNullEntityPointer;
        if (valueIndex < 0 || valueIndex >= branch.Count)
            return Belvavia.ErrorStatus.kRxIllegalIndex;
        object item = branch[valueIndex];
        if (item == null)
            return Belvavia.ErrorStatus.kRxNullEntityPointer;
        // An item of any other type returns kInvalidData. Otherwise the result is the status
        // returned by kph(pValue, ...), so pValue is passed on only for a GH_Extrusion.
        GH_Extrusion value = item as GH_Extrusion;
        return (object)value == null ? Belvavia.ErrorStatus.kInvalidData : kph(pValue, (object)value as IGH_Goo);
    }

    /// <summary>
    /// An out-of-range pathIndex returns 0, the same as an empty branch. For example, PathCount 2
    /// with pathIndex 5 gives 0, and a valid path whose branch holds 4 items gives 4.
    /// </summary>
    internal static unsafe int ExtrusionGetValueCount(NativeHandle68* b, int pathIndex) => pathIndex < 0 || pathIndex >= oab(b).VolatileData.PathCount ? 0 : oab(b).VolatileData.get_Branch(pathIndex).Count;

    internal static unsafe Belvavia.ErrorStatus ExtrusionGetPath(NativeHandle68* b, int pathIndex, GhPath* path) => pathIndex < 0 || pathIndex >= oab(b).VolatileData.PathCount ? Belvavia.ErrorStatus.kRxIllegalIndex : Belvavia.ErrorStatus.kRxOk;

    /// <summary>
    /// Valid path indices for the getters above run from 0 to this count minus one.
    /// </summary>
    internal static unsafe int ExtrusionGetPathCount(NativeHandle68* b) => oab(b).VolatileData.PathCount;

    /// <summary>
    /// Returns ptc() without reading b.
    /// </summary>
    internal static unsafe TbRxClass* ExtrusionGetClass(NativeHandle68* b) => ptc();

    /// <summary>
    /// Counts PersistentData, the data stored on the parameter itself, not the VolatileData read by
    /// the Extrusion getters. An out-of-range pathIndex gives 0.
    /// </summary>
    internal static unsafe int GetPersistentValueCount(NativeBlock21* b, int pathIndex) => pathIndex < 0 || pathIndex >= oac(b).PersistentData.PathCount ? 0 : oac(b).PersistentData.get_Branch(pathIndex).Count;

    /// <summary>
    /// Number of branches in the persistent tree for the parameter resolved by oac.
    /// </summary>
    internal static unsafe int GetPersistentPathCount(NativeBlock21* b) => oac(b).PersistentData.PathCount;

    /// <summary>
    /// Applies the same range rule as ExtrusionSetDataMapping, written as an early return: invalid
    /// input changes nothing.
    /// </summary>
    internal static unsafe Belvavia.ErrorStatus HatchSetDataMapping(NativeHandle73* b, GhRxParam.Mapping mapping)
    {
        if (mapping < GhRxParam.Mapping.kItemMapping || mapping > GhRxParam.Mapping.kGridMapping)
            return Belvavia.ErrorStatus.kRxInvalidInput;
        oaf(b).DataMapping = (GH_DataMapping)mapping;
        return Belvavia.ErrorStatus.kRxOk;
    }

    /// <summary>
    /// Numeric cast of the Hatch parameter's current mapping, read through oaf.
    /// </summary>
    internal static unsafe GhRxParam.Mapping HatchGetDataMapping(NativeHandle73* b) => (GhRxParam.Mapping)oaf(b).DataMapping;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HatchIsRcpAware(NativeHandle73* b) => (object)oaf(b) is IRcpAwareObject;

    internal static unsafe int HatchGetRecipients(NativeHandle73* b, NativeBlock39* recipients) => 0;

    internal static unsafe Belvavia.ErrorStatus HatchGetRecipientsItem(NativeHandle73* b, int index, GhRxParam** pRecipient) => Belvavia.ErrorStatus.kRxNotInitialized;

    /// <summary>
    /// Live count of downstream recipients.
    /// </summary>
    internal static unsafe int HatchGetRecipientsCount(NativeHandle73* b) => oaf(b).Recipients.Count;

    internal static unsafe int HatchGetSources(NativeHandle73* b, NativeBlock39* sources) => 0;

    internal static unsafe Belvavia.ErrorStatus HatchGetSourcesItem(NativeHandle73* b, int index, GhRxParam** pSource) => Belvavia.ErrorStatus.kRxNotInitialized;

    /// <summary>
    /// Live count of upstream sources.
    /// </summary>
    internal static unsafe int HatchGetSourcesCount(NativeHandle73* b) => oaf(b).Sources.Count;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HatchQueryOption(NativeHandle73* b) => false;

    /// <summary>
    /// Clears first, then expires without recomputing, as ExtrusionClearData does.
    /// </summary>
    internal static unsafe Belvavia.ErrorStatus HatchClearData(NativeHandle73* b)
    {
        ((IGH_ActiveObject)oaf(b)).ClearData();
        ((IGH_DocumentObject)oaf(b)).ExpireSolution(false);
        return Belvavia.ErrorStatus.kRxOk;
    }

    /// <summary>
    /// Uses the same path, branch, index and null checks as ExtrusionGetValue; the item must be a
    /// TB_Hatch.
    /// </summary>
    internal static unsafe Belvavia.ErrorStatus HatchGetValue(NativeHandle73* b, int pathIndex, int valueIndex, GhRxGoo** pValue)
    {
        if (pathIndex < 0 || pathIndex >= oaf(b).VolatileData.PathCount)
            return Belvavia.ErrorStatus.kRxIllegalIndex;
        IList branch = oaf(b).VolatileData.get_Branch(pathIndex);
        if (branch == null)
            return Belvavia.ErrorStatus.kRxNullEntityPointer;
        if (valueIndex < 0 || valueIndex >= branch.Count)
            return Belvavia.ErrorStatus.kRxIllegalIndex;
        object item = branch[valueIndex];
        if (item == null)
            return Belvavia.ErrorStatus.kRxNullEntityPointer;
        // A non-null item of another type returns kInvalidData instead of reaching kph.
        TB_Hatch value = item as TB_Hatch;
        return value == null ? Belvavia.ErrorStatus.kInvalidData : kph(pValue, (object)value as IGH_Goo);
    }

    /// <summary>
    /// Gives 0 for a bad pathIndex and otherwise the length of that volatile branch.
    /// </summary>
    internal static unsafe int HatchGetValueCount(NativeHandle73* b, int pathIndex) => pathIndex < 0 || pathIndex >= oaf(b).VolatileData.PathCount ? 0 : oaf(b).VolatileData.get_Branch(pathIndex).Count;

    internal static unsafe Belvavia.ErrorStatus HatchGetPath(NativeHandle73* b, int pathIndex, GhPath* path) => pathIndex < 0 || pathIndex >= oaf(b).VolatileData.PathCount ? Belvavia.ErrorStatus.kRxIllegalIndex : Belvavia.ErrorStatus.kRxOk;

    /// <summary>
    /// Branch count of the Hatch volatile tree, which sets the valid pathIndex range.
    /// </summary>
    internal static unsafe int HatchGetPathCount(NativeHandle73* b) => oaf(b).VolatileData.PathCount;

    internal static unsafe TbRxClass* HatchGetClass(NativeHandle73* b) => ptf();

    /// <summary>
    /// Persistent counterpart for the parameter resolved by oag; out-of-range paths count as 0.
    /// </summary>
    internal static unsafe int GetPersistentValueCount(NativeBlock23* b, int pathIndex) => pathIndex < 0 || pathIndex >= oag(b).PersistentData.PathCount ? 0 : oag(b).PersistentData.get_Branch(pathIndex).Count;

    internal static unsafe int GetPersistentPathCount(NativeBlock23* b) => oag(b).PersistentData.PathCount;

    /// <summary>
    /// Rejects mappings outside kItemMapping..kGridMapping with kRxInvalidInput; valid ones are
    /// stored on the Text parameter.
    /// </summary>
    internal static unsafe Belvavia.ErrorStatus TextSetDataMapping(NativeBlock04* b, GhRxParam.Mapping mapping)
    {
        if (mapping < GhRxParam.Mapping.kItemMapping || mapping > GhRxParam.Mapping.kGridMapping)
            return Belvavia.ErrorStatus.kRxInvalidInput;
        oaj(b).DataMapping = (GH_DataMapping)mapping;
        return Belvavia.ErrorStatus.kRxOk;
    }

    /// <summary>
    /// Reports the stored mapping as a GhRxParam.Mapping number.
    /// </summary>
    internal static unsafe GhRxParam.Mapping TextGetDataMapping(NativeBlock04* b) => (GhRxParam.Mapping)oaj(b).DataMapping;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TextIsRcpAware(NativeBlock04* b) => (object)oaj(b) is IRcpAwareObject;

    internal static unsafe int TextGetRecipients(NativeBlock04* b, NativeBlock39* recipients) => 0;

    internal static unsafe Belvavia.ErrorStatus TextGetRecipientsItem(NativeBlock04* b, int index, GhRxParam** pRecipient) => Belvavia.ErrorStatus.kRxNotInitialized;

    /// <summary>
    /// Recipients.Count of the Text parameter resolved by oaj.
    /// </summary>
    internal static unsafe int TextGetRecipientsCount(NativeBlock04* b) => oaj(b).Recipients.Count;

    internal static unsafe int TextGetSources(NativeBlock04* b, NativeBlock39* sources) => 0;

    internal static unsafe Belvavia.ErrorStatus TextGetSourcesItem(NativeBlock04* b, int index, GhRxParam** pSource) => Belvavia.ErrorStatus.kRxNotInitialized;

    /// <summary>
    /// Sources.Count of the same parameter.
    /// </summary>
    internal static unsafe int TextGetSourcesCount(NativeBlock04* b) => oaj(b).Sources.Count;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TextQueryOption(NativeBlock04* b) => false;

    /// <summary>
    /// Expiring after the clear marks the object as out of date without starting a solution run.
    /// </summary>
    internal static unsafe Belvavia.ErrorStatus TextClearData(NativeBlock04* b)
    {
        ((IGH_ActiveObject)oaj(b)).ClearData();
        ((IGH_DocumentObject)oaj(b)).ExpireSolution(false);
        return Belvavia.ErrorStatus.kRxOk;
    }

    /// <summary>
    /// Two-step bounded lookup into the Text volatile tree; only TB_Text items reach kph.
    /// </summary>
    internal static unsafe Belvavia.ErrorStatus TextGetValue(NativeBlock04* b, int pathIndex, int valueIndex, GhRxGoo** pValue)
    {
        if (pathIndex < 0 || pathIndex >= oaj(b).VolatileData.PathCount)
            return Belvavia.ErrorStatus.kRxIllegalIndex;
        IList branch = oaj(b).VolatileData.get_Branch(pathIndex);
        if (branch == null)
            return Belvavia.ErrorStatus.kRxNullEntityPointer;
        if (valueIndex < 0 || valueIndex >= branch.Count)
            return Belvavia.ErrorStatus.kRxIllegalIndex;
        object item = branch[valueIndex];
        if (item == null)
            return Belvavia.ErrorStatus.kRxNullEntityPointer;
        // A null check on the as-cast separates items of the wrong type (kInvalidData) from null
        // entries, which were already caught above.
        TB_Text value = item as TB_Text;
        return value == null ? Belvavia.ErrorStatus.kInvalidData : kph(pValue, (object)value as IGH_Goo);
    }

    /// <summary>
    /// For example, a path whose branch holds 0 items and a path index past the end both return 0.
    /// </summary>
    internal static unsafe int TextGetValueCount(NativeBlock04* b, int pathIndex) => pathIndex < 0 || pathIndex >= oaj(b).VolatileData.PathCount ? 0 : oaj(b).VolatileData.get_Branch(pathIndex).Count;

    internal static unsafe Belvavia.ErrorStatus TextGetPath(NativeBlock04* b, int pathIndex, GhPath* path) => pathIndex < 0 || pathIndex >= oaj(b).VolatileData.PathCount ? Belvavia.ErrorStatus.kRxIllegalIndex : Belvavia.ErrorStatus.kRxOk;

    internal static unsafe int TextGetPathCount(NativeBlock04* b) => oaj(b).VolatileData.PathCount;

    internal static unsafe TbRxClass* TextGetClass(NativeBlock04* b) => ptf();

    /// <summary>
    /// Persistent item count for the parameter resolved by oak, with the same zero for bad indices.
    /// </summary>
    internal static unsafe int GetPersistentValueCount(NativeBlock32* b, int pathIndex) => pathIndex < 0 || pathIndex >= oak(b).PersistentData.PathCount ? 0 : oak(b).PersistentData.get_Branch(pathIndex).Count;

    internal static unsafe int GetPersistentPathCount(NativeBlock32* b) => oak(b).PersistentData.PathCount;

    /// <summary>
    /// Same validation and assignment as the other SetDataMapping methods, applied through oao.
    /// </summary>
    internal static unsafe Belvavia.ErrorStatus GeometryGroupSetDataMapping(NativeHandle70* b, GhRxParam.Mapping mapping)
    {
        if (mapping < GhRxParam.Mapping.kItemMapping || mapping > GhRxParam.Mapping.kGridMapping)
            return Belvavia.ErrorStatus.kRxInvalidInput;
        oao(b).DataMapping = (GH_DataMapping)mapping;
        return Belvavia.ErrorStatus.kRxOk;
    }

    /// <summary>
    /// Returns the numeric mapping currently set on the GeometryGroup parameter.
    /// </summary>
    internal static unsafe GhRxParam.Mapping GeometryGroupGetDataMapping(NativeHandle70* b) => (GhRxParam.Mapping)oao(b).DataMapping;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GeometryGroupIsRcpAware(NativeHandle70* b) => (object)oao(b) is IRcpAwareObject;

    internal static unsafe int GeometryGroupGetRecipients(NativeHandle70* b, NativeBlock39* recipients) => 0;

    internal static unsafe Belvavia.ErrorStatus GeometryGroupGetRecipientsItem(NativeHandle70* b, int index, GhRxParam** pRecipient) => Belvavia.ErrorStatus.kRxNotInitialized;

    /// <summary>
    /// Count of downstream recipients at the time of the call.
    /// </summary>
    internal static unsafe int GeometryGroupGetRecipientsCount(NativeHandle70* b) => oao(b).Recipients.Count;

    internal static unsafe int GeometryGroupGetSources(NativeHandle70* b, NativeBlock39* sources) => 0;

    internal static unsafe Belvavia.ErrorStatus GeometryGroupGetSourcesItem(NativeHandle70* b, int index, GhRxParam** pSource) => Belvavia.ErrorStatus.kRxNotInitialized;

    /// <summary>
    /// Count of upstream sources at the time of the call.
    /// </summary>
    internal static unsafe int GeometryGroupGetSourcesCount(NativeHandle70* b) => oao(b).Sources.Count;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GeometryGroupQueryOption(NativeHandle70* b) => false;

    /// <summary>
    /// Drops the volatile data and marks the object expired, without a recompute.
    /// </summary>
    internal static unsafe Belvavia.ErrorStatus GeometryGroupClearData(NativeHandle70* b)
    {
        ((IGH_ActiveObject)oao(b)).ClearData();
        ((IGH_DocumentObject)oao(b)).ExpireSolution(false);
        return Belvavia.ErrorStatus.kRxOk;
    }

    /// <summary>
    /// Path index, branch null, value index and item null are checked in that order before the
    /// GH_GeometryGroup type test, so the first failing check decides the status.
    /// </summary>
    internal static unsafe Belvavia.ErrorStatus GeometryGroupGetValue(NativeHandle70* b, int pathIndex, int valueIndex, GhRxGoo** pValue)
    {
        if (pathIndex < 0 || pathIndex >= oao(b).VolatileData.PathCount)
            return Belvavia.ErrorStatus.kRxIllegalIndex;
        IList branch = oao(b).VolatileData.get_Branch(pathIndex);
        if (branch == null)
            return Belvavia.ErrorStatus.kRxNullEntityPointer;
        if (valueIndex < 0 || valueIndex >= branch.Count)
            return Belvavia.ErrorStatus.kRxIllegalIndex;
        object item = branch[valueIndex];
        if (item == null)
            return Belvavia.ErrorStatus.kRxNullEntityPointer;
        GH_GeometryGroup value = item as GH_GeometryGroup;
        return (object)value == null ? Belvavia.ErrorStatus.kInvalidData : kph(pValue, (object)value as IGH_Goo);
    }

    /// <summary>
    /// Returns 0 when pathIndex is outside 0..PathCount-1.
    /// </summary>
    internal static unsafe int GeometryGroupGetValueCount(NativeHandle70* b, int pathIndex) => pathIndex < 0 || pathIndex >= oao(b).VolatileData.PathCount ? 0 : oao(b).VolatileData.get_Branch(pathIndex).Count;

    internal static unsafe Belvavia.ErrorStatus GeometryGroupGetPath(NativeHandle70* b, int pathIndex, GhPath* path) => pathIndex < 0 || pathIndex >= oao(b).VolatileData.PathCount ? Belvavia.ErrorStatus.kRxIllegalIndex : Belvavia.ErrorStatus.kRxOk;

    /// <summary>
    /// Number of volatile branches on the GeometryGroup parameter.
    /// </summary>
    internal static unsafe int GeometryGroupGetPathCount(NativeHandle70* b) => oao(b).VolatileData.PathCount;

    /// <summary>
    /// Returns pta() without reading b.
    /// </summary>
    internal static unsafe TbRxClass* GeometryGroupGetClass(NativeHandle70* b) => pta();

    /// <summary>
    /// Mappings outside the enum range return kRxInvalidInput before the Plane parameter from oaq
    /// is touched.
    /// </summary>
    internal static unsafe Belvavia.ErrorStatus PlaneSetDataMapping(NativeHandle80* b, GhRxParam.Mapping mapping)
    {
        if (mapping < GhRxParam.Mapping.kItemMapping || mapping > GhRxParam.Mapping.kGridMapping)
            return Belvavia.ErrorStatus.kRxInvalidInput;
        oaq(b).DataMapping = (GH_DataMapping)mapping;
        return Belvavia.ErrorStatus.kRxOk;
    }

    /// <summary>
    /// Current mapping of the Plane parameter, cast back to GhRxParam.Mapping.
    /// </summary>
    internal static unsafe GhRxParam.Mapping PlaneGetDataMapping(NativeHandle80* b) => (GhRxParam.Mapping)oaq(b).DataMapping;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool PlaneIsRcpAware(NativeHandle80* b) => (object)oaq(b) is IRcpAwareObject;

    internal static unsafe int PlaneGetRecipients(NativeHandle80* b, NativeBlock39* recipients) => 0;

    internal static unsafe Belvavia.ErrorStatus PlaneGetRecipientsItem(NativeHandle80* b, int index, GhRxParam** pRecipient) => Belvavia.ErrorStatus.kRxNotInitialized;

    /// <summary>
    /// Recipients.Count of the Plane parameter.
    /// </summary>
    internal static unsafe int PlaneGetRecipientsCount(NativeHandle80* b) => oaq(b).Recipients.Count;

    internal static unsafe int PlaneGetSources(NativeHandle80* b, NativeBlock39* sources) => 0;

    internal static unsafe Belvavia.ErrorStatus PlaneGetSourcesItem(NativeHandle80* b, int index, GhRxParam** pSource) => Belvavia.ErrorStatus.kRxNotInitialized;

    /// <summary>
    /// Sources.Count of the Plane parameter.
    /// </summary>
    internal static unsafe int PlaneGetSourcesCount(NativeHandle80* b) => oaq(b).Sources.Count;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool PlaneQueryOption(NativeHandle80* b) => false;

    /// <summary>
    /// Clears the Plane parameter's data and expires it without a new solution.
    /// </summary>
    internal static unsafe Belvavia.ErrorStatus PlaneClearData(NativeHandle80* b)
    {
        ((IGH_ActiveObject)oaq(b)).ClearData();
        ((IGH_DocumentObject)oaq(b)).ExpireSolution(false);
        return Belvavia.ErrorStatus.kRxOk;
    }

    /// <summary>
    /// Bounded lookup into the Plane volatile tree. Example: PathCount 1, pathIndex 0, a branch of
    /// 2 items, valueIndex 1 holding a GH_Plane gives kph's status.
    /// </summary>
    internal static unsafe Belvavia.ErrorStatus PlaneGetValue(NativeHandle80* b, int pathIndex, int valueIndex, GhRxGoo** pValue)
    {
        if (pathIndex < 0 || pathIndex >= oaq(b).VolatileData.PathCount)
            return Belvavia.ErrorStatus.kRxIllegalIndex;
        IList branch = oaq(b).VolatileData.get_Branch(pathIndex);
        if (branch == null)
            return Belvavia.ErrorStatus.kRxNullEntityPointer;
        if (valueIndex < 0 || valueIndex >= branch.Count)
            return Belvavia.ErrorStatus.kRxIllegalIndex;
        object item = branch[valueIndex];
        if (item == null)
            return Belvavia.ErrorStatus.kRxNullEntityPointer;
        // Any non-GH_Plane item returns kInvalidData.
        GH_Plane value = item as GH_Plane;
        return (object)value == null ? Belvavia.ErrorStatus.kInvalidData : kph(pValue, (object)value as IGH_Goo);
    }

    /// <summary>
    /// Volatile branch length, or 0 for an out-of-range path.
    /// </summary>
    internal static unsafe int PlaneGetValueCount(NativeHandle80* b, int pathIndex) => pathIndex < 0 || pathIndex >= oaq(b).VolatileData.PathCount ? 0 : oaq(b).VolatileData.get_Branch(pathIndex).Count;

    internal static unsafe Belvavia.ErrorStatus PlaneGetPath(NativeHandle80* b, int pathIndex, GhPath* path) => pathIndex < 0 || pathIndex >= oaq(b).VolatileData.PathCount ? Belvavia.ErrorStatus.kRxIllegalIndex : Belvavia.ErrorStatus.kRxOk;

    internal static unsafe int PlaneGetPathCount(NativeHandle80* b) => oaq(b).VolatileData.PathCount;

    internal static unsafe TbRxClass* PlaneGetClass(NativeHandle80* b) => ptg();

    /// <summary>
    /// Persistent item count for the parameter resolved by oas.
    /// </summary>
    internal static unsafe int GetPersistentValueCount(NativeBlock27* b, int pathIndex) => pathIndex < 0 || pathIndex >= oas(b).PersistentData.PathCount ? 0 : oas(b).PersistentData.get_Branch(pathIndex).Count;

    internal static unsafe int GetPersistentPathCount(NativeBlock27* b) => oas(b).PersistentData.PathCount;

    /// <summary>
    /// Mappings outside kItemMapping..kGridMapping return kRxInvalidInput; valid ones are assigned
    /// to the Surface parameter from oau.
    /// </summary>
    internal static unsafe Belvavia.ErrorStatus SurfaceSetDataMapping(NativeBlock03* b, GhRxParam.Mapping mapping)
    {
        if (mapping < GhRxParam.Mapping.kItemMapping || mapping > GhRxParam.Mapping.kGridMapping)
            return Belvavia.ErrorStatus.kRxInvalidInput;
        oau(b).DataMapping = (GH_DataMapping)mapping;
        return Belvavia.ErrorStatus.kRxOk;
    }

    /// <summary>
    /// Numeric read-back of the Surface parameter's mapping.
    /// </summary>
    internal static unsafe GhRxParam.Mapping SurfaceGetDataMapping(NativeBlock03* b) => (GhRxParam.Mapping)oau(b).DataMapping;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SurfaceIsRcpAware(NativeBlock03* b) => (object)oau(b) is IRcpAwareObject;

    internal static unsafe int SurfaceGetRecipients(NativeBlock03* b, NativeBlock39* recipients) => 0;

    internal static unsafe Belvavia.ErrorStatus SurfaceGetRecipientsItem(NativeBlock03* b, int index, GhRxParam** pRecipient) => Belvavia.ErrorStatus.kRxNotInitialized;

    /// <summary>
    /// Recipients.Count of the Surface parameter.
    /// </summary>
    internal static unsafe int SurfaceGetRecipientsCount(NativeBlock03* b) => oau(b).Recipients.Count;

    internal static unsafe int SurfaceGetSources(NativeBlock03* b, NativeBlock39* sources) => 0;

    internal static unsafe Belvavia.ErrorStatus SurfaceGetSourcesItem(NativeBlock03* b, int index, GhRxParam** pSource) => Belvavia.ErrorStatus.kRxNotInitialized;

    /// <summary>
    /// Sources.Count of the Surface parameter.
    /// </summary>
    internal static unsafe int SurfaceGetSourcesCount(NativeBlock03* b) => oau(b).Sources.Count;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SurfaceQueryOption(NativeBlock03* b) => false;

    /// <summary>
    /// Clears the Surface parameter's data and expires it without starting a recompute.
    /// </summary>
    internal static unsafe Belvavia.ErrorStatus SurfaceClearData(NativeBlock03* b)
    {
        ((IGH_ActiveObject)oau(b)).ClearData();
        ((IGH_DocumentObject)oau(b)).ExpireSolution(false);
        return Belvavia.ErrorStatus.kRxOk;
    }

    /// <summary>
    /// Bounded two-step lookup into the Surface volatile tree; only a GH_Surface item is handed to
    /// kph.
    /// </summary>
    internal static unsafe Belvavia.ErrorStatus SurfaceGetValue(NativeBlock03* b, int pathIndex, int valueIndex, GhRxGoo** pValue)
    {
        if (pathIndex < 0 || pathIndex >= oau(b).VolatileData.PathCount)
            return Belvavia.ErrorStatus.kRxIllegalIndex;
        IList branch = oau(b).VolatileData.get_Branch(pathIndex);
        if (branch == null)
            return Belvavia.ErrorStatus.kRxNullEntityPointer;
        if (valueIndex < 0 || valueIndex >= branch.Count)
            return Belvavia.ErrorStatus.kRxIllegalIndex;
        object item = branch[valueIndex];
        if (item == null)
            return Belvavia.ErrorStatus.kRxNullEntityPointer;
        GH_Surface value = item as GH_Surface;
        return (object)value == null ? Belvavia.ErrorStatus.kInvalidData : kph(pValue, (object)value as IGH_Goo);
    }

    /// <summary>
    /// Returns 0 for a pathIndex outside 0..PathCount-1, and otherwise the item count of that
    /// Surface branch.
    /// </summary>
    internal static unsafe int SurfaceGetValueCount(NativeBlock03* b, int pathIndex) => pathIndex < 0 || pathIndex >= oau(b).VolatileData.PathCount ? 0 : oau(b).VolatileData.get_Branch(pathIndex).Count;
}
