/*
 * Lets native code work with Grasshopper parameters and managed handles through static functions
 * that take raw pointers. The number, string, integer, boolean and generic-goo groups each turn
 * their pointer into a managed parameter with their own accessor. They then read or change that
 * parameter's data tree, data mapping, source and recipient counts, or expiry state, and they
 * report results as plain counts or Belvavia.ErrorStatus codes. Value lookups go through the tree
 * by path index and then item index, and check range, nullness and element type in that order
 * before the item is handed to kph. The last group turns stored 64-bit words back into GCHandle
 * targets and passes native container operations on to helper functions.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using System;
using System.Collections;
using System.Runtime.InteropServices;

partial class Module1
{
    //======================
    // Number parameter (volatile)

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsRecipientAware(NativeHandle79* handle)
    {
        // GetParam resolves the handle, and the result says whether that parameter implements
        // IRcpAwareObject. U1 marshalling sends the bool as a single byte, so native code sees 1
        // for true and 0 for false.
        return GetParam(handle) is IRcpAwareObject;
    }

    internal static unsafe int ReadRecipients(NativeHandle79* handle, NativeBlock39* recipients)
    {
        return 0;
    }

    internal static unsafe Belvavia.ErrorStatus GetRecipientAt(NativeHandle79* handle, int index, GhRxParam** pRecipient)
    {
        return Belvavia.ErrorStatus.eNotImplementedYet;
    }

    internal static unsafe int GetRecipientCount(NativeHandle79* handle)
    {
        // This reads the live Recipients list each time, so the count follows wiring changes made
        // between calls.
        return GetParam(handle).Recipients.Count;
    }

    internal static unsafe int ReadSources(NativeHandle79* handle, NativeBlock39* sources)
    {
        return 0;
    }

    internal static unsafe Belvavia.ErrorStatus GetSourceAt(NativeHandle79* handle, int index, GhRxParam** pSource)
    {
        return Belvavia.ErrorStatus.eNotImplementedYet;
    }

    internal static unsafe int GetSourceCount(NativeHandle79* handle)
    {
        // Sources holds the parameters wired into this one's input, so a parameter with no
        // incoming wires gives 0.
        return GetParam(handle).Sources.Count;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsMappingSupported(NativeHandle79* handle)
    {
        return false;
    }

    internal static unsafe Belvavia.ErrorStatus ClearAndExpire(NativeHandle79* handle)
    {
        // The data is cleared before the expire call, so anything reached by the expiry no longer
        // finds the old values on this parameter.
        GetParam(handle).ClearData();
        // Passing false marks the parameter and its dependents as expired without asking
        // Grasshopper to start a new solution right away.
        GetParam(handle).ExpireSolution(false);
        return Belvavia.ErrorStatus.eOk;
    }

    internal static unsafe Belvavia.ErrorStatus GetNumberValueAt(NativeHandle79* handle, int pathIndex, int valueIndex, GhRxGoo** pValue)
    {
        // Valid path indices run from 0 to PathCount - 1. With two paths, pathIndex 2 or -1
        // returns eInvalidIndex before any branch is touched.
        if (pathIndex < 0 || pathIndex >= GetParam(handle).VolatileData.PathCount)
            return Belvavia.ErrorStatus.eInvalidIndex;

        // The branch is fetched by its position in the tree, not by its GH_Path, so positions
        // follow the tree's own path order.
        IList branch = GetParam(handle).VolatileData.get_Branch(pathIndex);
        if (branch == null)
            return Belvavia.ErrorStatus.eNullObjectPointer;

        // This is the same range rule applied within the branch. For a branch of 3 items,
        // valueIndex 3 gives eInvalidIndex.
        if (valueIndex < 0 || valueIndex >= branch.Count)
            return Belvavia.ErrorStatus.eInvalidIndex;

        object item = branch[valueIndex];
        if (item == null)
            return Belvavia.ErrorStatus.eNullObjectPointer;

        // The as-cast gives null for any item that is not a GH_Number or a subclass of it, such as
        // a GH_Integer. Such an item is reported as eWrongObjectType, not converted.
        GH_Number number = item as GH_Number;
        if (number == null)
            return Belvavia.ErrorStatus.eWrongObjectType;

        // When every check passes, the status is whatever kph returns after it has been given the
        // output slot and the number.
        return kph(pValue, number);
    }

    internal static unsafe int GetBranchValueCount(NativeHandle79* handle, int pathIndex)
    {
        // An out-of-range path index gives 0, the same count as an empty branch, so callers cannot
        // tell the two apart from this value alone.
        if (pathIndex < 0 || pathIndex >= GetParam(handle).VolatileData.PathCount)
            return 0;
        return GetParam(handle).VolatileData.get_Branch(pathIndex).Count;
    }

    internal static unsafe Belvavia.ErrorStatus CheckPathIndex(NativeHandle79* handle, int pathIndex, GhPath* path)
    {
        // Only the index is checked against PathCount. Any index from 0 to PathCount - 1 gives
        // eOk.
        if (pathIndex < 0 || pathIndex >= GetParam(handle).VolatileData.PathCount)
            return Belvavia.ErrorStatus.eInvalidIndex;
        return Belvavia.ErrorStatus.eOk;
    }

    internal static unsafe int GetPathCount(NativeHandle79* handle)
    {
        // A parameter holding no data reports 0 here, and every index-taking function above then
        // rejects all path indices.
        return GetParam(handle).VolatileData.PathCount;
    }

    internal static unsafe TbRxClass* GetNativeClass(NativeHandle79* handle)
    {
        // plv also serves the NativeHandle78 number group, so both number-handle kinds report the
        // same native class descriptor.
        return plv();
    }

    internal static unsafe IGH_Param GetParam(NativeHandle79* handle)
    {
        // The handle pointer is reinterpreted as NativeHandle52* with no conversion. Every
        // function in this group calls through here, so the parameter is resolved again on each
        // access and never cached.
        return ocr((NativeHandle52*)handle);
    }

    //======================
    // String parameter

    internal static unsafe Belvavia.ErrorStatus SetDataMapping(NativeBlock01* block, GhRxParam.Mapping mapping)
    {
        // The cast keeps the underlying integer, so GhRxParam.Mapping values must match
        // GH_DataMapping numerically for the right mode to be set.
        GH_DataMapping dataMapping = (GH_DataMapping)mapping;
        // Values outside None through Graft are refused, so a Mapping whose integer lies past
        // Graft returns eInvalidInput and leaves the current mapping as it was.
        if (dataMapping < GH_DataMapping.None || dataMapping > GH_DataMapping.Graft)
            return Belvavia.ErrorStatus.eInvalidInput;

        // The new mapping is only stored. Nothing is expired here, so it takes effect when
        // Grasshopper next solves the parameter.
        ocu(block).DataMapping = dataMapping;
        return Belvavia.ErrorStatus.eOk;
    }

    internal static unsafe GhRxParam.Mapping GetDataMapping(NativeBlock01* block)
    {
        // This is the reverse of SetDataMapping's cast, again by integer value.
        return (GhRxParam.Mapping)ocu(block).DataMapping;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsRecipientAware(NativeBlock01* block)
    {
        // This is the same IRcpAwareObject check as the handle-based version, but the pointer is
        // resolved through ocu.
        return ocu(block) is IRcpAwareObject;
    }

    internal static unsafe int ReadRecipients(NativeBlock01* block, NativeBlock39* recipients)
    {
        return 0;
    }

    internal static unsafe Belvavia.ErrorStatus GetRecipientAt(NativeBlock01* block, int index, GhRxParam** pRecipient)
    {
        return Belvavia.ErrorStatus.eNotImplementedYet;
    }

    internal static unsafe int GetRecipientCount(NativeBlock01* block)
    {
        // The count comes from the live Recipients list of the parameter that ocu returns.
        return ocu(block).Recipients.Count;
    }

    internal static unsafe int ReadSources(NativeBlock01* block, NativeBlock39* sources)
    {
        return 0;
    }

    internal static unsafe Belvavia.ErrorStatus GetSourceAt(NativeBlock01* block, int index, GhRxParam** pSource)
    {
        return Belvavia.ErrorStatus.eNotImplementedYet;
    }

    internal static unsafe int GetSourceCount(NativeBlock01* block)
    {
        return ocu(block).Sources.Count;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsMappingSupported(NativeBlock01* block)
    {
        return false;
    }

    internal static unsafe Belvavia.ErrorStatus ClearAndExpire(NativeBlock01* block)
    {
        // The steps are the same as in the first group: clear the volatile data, then expire
        // without recomputing.
        ocu(block).ClearData();
        ocu(block).ExpireSolution(false);
        return Belvavia.ErrorStatus.eOk;
    }

    internal static unsafe Belvavia.ErrorStatus GetStringValueAt(NativeBlock01* block, int pathIndex, int valueIndex, GhRxGoo** pValue)
    {
        // The checks run in the same order as the number lookups: path range, null branch, item
        // range, null item, then type.
        if (pathIndex < 0 || pathIndex >= ocu(block).VolatileData.PathCount)
            return Belvavia.ErrorStatus.eInvalidIndex;

        IList branch = ocu(block).VolatileData.get_Branch(pathIndex);
        if (branch == null)
            return Belvavia.ErrorStatus.eNullObjectPointer;

        if (valueIndex < 0 || valueIndex >= branch.Count)
            return Belvavia.ErrorStatus.eInvalidIndex;

        object item = branch[valueIndex];
        if (item == null)
            return Belvavia.ErrorStatus.eNullObjectPointer;

        // Only GH_String items pass. Any other goo found in this tree is reported as
        // eWrongObjectType.
        GH_String text = item as GH_String;
        if (text == null)
            return Belvavia.ErrorStatus.eWrongObjectType;

        // The string goo goes to the same kph routine as numbers, and its status is returned
        // unchanged.
        return kph(pValue, text);
    }

    internal static unsafe int GetBranchValueCount(NativeBlock01* block, int pathIndex)
    {
        if (pathIndex < 0 || pathIndex >= ocu(block).VolatileData.PathCount)
            return 0;
        // An invalid path index yields 0, not an error code.
        return ocu(block).VolatileData.get_Branch(pathIndex).Count;
    }

    internal static unsafe Belvavia.ErrorStatus CheckPathIndex(NativeBlock01* block, int pathIndex, GhPath* path)
    {
        // eOk means only that the index lies within PathCount.
        if (pathIndex < 0 || pathIndex >= ocu(block).VolatileData.PathCount)
            return Belvavia.ErrorStatus.eInvalidIndex;
        return Belvavia.ErrorStatus.eOk;
    }

    internal static unsafe int GetPathCount(NativeBlock01* block)
    {
        return ocu(block).VolatileData.PathCount;
    }

    internal static unsafe TbRxClass* GetNativeClass(NativeBlock01* block)
    {
        // This group reports its class through pls, separate from the descriptor used by the
        // number groups.
        return pls();
    }

    internal static unsafe int GetPersistentBranchCount(NativeBlock29* block, int pathIndex)
    {
        // These counts read PersistentData, the values stored on the parameter itself, not the
        // VolatileData that a solution produces. The two trees can therefore differ in shape.
        if (pathIndex < 0 || pathIndex >= ocw(block).PersistentData.PathCount)
            return 0;
        return ocw(block).PersistentData.get_Branch(pathIndex).Count;
    }

    internal static unsafe int GetPersistentPathCount(NativeBlock29* block)
    {
        // The path count of the stored values, reached through ocw, not the accessor used for
        // volatile data.
        return ocw(block).PersistentData.PathCount;
    }

    //======================
    // Number parameter

    internal static unsafe Belvavia.ErrorStatus SetDataMapping(NativeHandle78* handle, GhRxParam.Mapping mapping)
    {
        // The same numeric cast and None-to-Graft range check as the string version, applied to a
        // parameter reached through ocy.
        GH_DataMapping dataMapping = (GH_DataMapping)mapping;
        if (dataMapping < GH_DataMapping.None || dataMapping > GH_DataMapping.Graft)
            return Belvavia.ErrorStatus.eInvalidInput;

        // The mapping is written straight onto the parameter that ocy resolves.
        ocy(handle).DataMapping = dataMapping;
        return Belvavia.ErrorStatus.eOk;
    }

    internal static unsafe GhRxParam.Mapping GetDataMapping(NativeHandle78* handle)
    {
        return (GhRxParam.Mapping)ocy(handle).DataMapping;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsRecipientAware(NativeHandle78* handle)
    {
        return ocy(handle) is IRcpAwareObject;
    }

    internal static unsafe int ReadRecipients(NativeHandle78* handle, NativeBlock39* recipients)
    {
        return 0;
    }

    internal static unsafe Belvavia.ErrorStatus GetRecipientAt(NativeHandle78* handle, int index, GhRxParam** pRecipient)
    {
        return Belvavia.ErrorStatus.eNotImplementedYet;
    }

    internal static unsafe int GetRecipientCount(NativeHandle78* handle)
    {
        return ocy(handle).Recipients.Count;
    }

    internal static unsafe int ReadSources(NativeHandle78* handle, NativeBlock39* sources)
    {
        return 0;
    }

    internal static unsafe Belvavia.ErrorStatus GetSourceAt(NativeHandle78* handle, int index, GhRxParam** pSource)
    {
        return Belvavia.ErrorStatus.eNotImplementedYet;
    }

    internal static unsafe int GetSourceCount(NativeHandle78* handle)
    {
        return ocy(handle).Sources.Count;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsMappingSupported(NativeHandle78* handle)
    {
        return false;
    }

    internal static unsafe Belvavia.ErrorStatus ClearAndExpire(NativeHandle78* handle)
    {
        // Clearing comes first so that the expiry leaves no stale numbers on this parameter.
        ocy(handle).ClearData();
        // Passing false expires the parameter without starting a new solution right away.
        ocy(handle).ExpireSolution(false);
        return Belvavia.ErrorStatus.eOk;
    }

    internal static unsafe Belvavia.ErrorStatus GetNumberValueAt(NativeHandle78* handle, int pathIndex, int valueIndex, GhRxGoo** pValue)
    {
        // Example: with PathCount 1, only pathIndex 0 gets past this check.
        if (pathIndex < 0 || pathIndex >= ocy(handle).VolatileData.PathCount)
            return Belvavia.ErrorStatus.eInvalidIndex;

        IList branch = ocy(handle).VolatileData.get_Branch(pathIndex);
        if (branch == null)
            return Belvavia.ErrorStatus.eNullObjectPointer;

        if (valueIndex < 0 || valueIndex >= branch.Count)
            return Belvavia.ErrorStatus.eInvalidIndex;

        object item = branch[valueIndex];
        if (item == null)
            return Belvavia.ErrorStatus.eNullObjectPointer;

        // Only GH_Number items pass. An integer goo stored in this tree gives eWrongObjectType.
        GH_Number number = item as GH_Number;
        if (number == null)
            return Belvavia.ErrorStatus.eWrongObjectType;

        // kph fills pValue, and its status is returned to the native caller.
        return kph(pValue, number);
    }

    internal static unsafe int GetBranchValueCount(NativeHandle78* handle, int pathIndex)
    {
        if (pathIndex < 0 || pathIndex >= ocy(handle).VolatileData.PathCount)
            return 0;
        // An out-of-range path gives 0, the same as an empty branch.
        return ocy(handle).VolatileData.get_Branch(pathIndex).Count;
    }

    internal static unsafe Belvavia.ErrorStatus CheckPathIndex(NativeHandle78* handle, int pathIndex, GhPath* path)
    {
        if (pathIndex < 0 || pathIndex >= ocy(handle).VolatileData.PathCount)
            return Belvavia.ErrorStatus.eInvalidIndex;
        return Belvavia.ErrorStatus.eOk;
    }

    internal static unsafe int GetPathCount(NativeHandle78* handle)
    {
        return ocy(handle).VolatileData.PathCount;
    }

    internal static unsafe TbRxClass* GetNativeClass(NativeHandle78* handle)
    {
        // plv is shared with the NativeHandle79 group above, so both number-handle kinds report
        // one class.
        return plv();
    }

    internal static unsafe int GetPersistentBranchCount(NativeBlock26* block, int pathIndex)
    {
        // This reads the parameter's stored values, reached through ocz, with the same
        // 0-for-bad-index rule as the volatile counts.
        if (pathIndex < 0 || pathIndex >= ocz(block).PersistentData.PathCount)
            return 0;
        return ocz(block).PersistentData.get_Branch(pathIndex).Count;
    }

    internal static unsafe int GetPersistentPathCount(NativeBlock26* block)
    {
        return ocz(block).PersistentData.PathCount;
    }

    //======================
    // Integer parameter

    internal static unsafe Belvavia.ErrorStatus SetDataMapping(NativeHandle74* handle, GhRxParam.Mapping mapping)
    {
        // The mapping is validated by integer value against None to Graft before odc's parameter
        // is changed.
        GH_DataMapping dataMapping = (GH_DataMapping)mapping;
        if (dataMapping < GH_DataMapping.None || dataMapping > GH_DataMapping.Graft)
            return Belvavia.ErrorStatus.eInvalidInput;

        // Only the mapping property is set. No expiry follows.
        odc(handle).DataMapping = dataMapping;
        return Belvavia.ErrorStatus.eOk;
    }

    internal static unsafe GhRxParam.Mapping GetDataMapping(NativeHandle74* handle)
    {
        return (GhRxParam.Mapping)odc(handle).DataMapping;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsRecipientAware(NativeHandle74* handle)
    {
        return odc(handle) is IRcpAwareObject;
    }

    internal static unsafe int ReadRecipients(NativeHandle74* handle, NativeBlock39* recipients)
    {
        return 0;
    }

    internal static unsafe Belvavia.ErrorStatus GetRecipientAt(NativeHandle74* handle, int index, GhRxParam** pRecipient)
    {
        return Belvavia.ErrorStatus.eNotImplementedYet;
    }

    internal static unsafe int GetRecipientCount(NativeHandle74* handle)
    {
        return odc(handle).Recipients.Count;
    }

    internal static unsafe int ReadSources(NativeHandle74* handle, NativeBlock39* sources)
    {
        return 0;
    }

    internal static unsafe Belvavia.ErrorStatus GetSourceAt(NativeHandle74* handle, int index, GhRxParam** pSource)
    {
        return Belvavia.ErrorStatus.eNotImplementedYet;
    }

    internal static unsafe int GetSourceCount(NativeHandle74* handle)
    {
        return odc(handle).Sources.Count;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsMappingSupported(NativeHandle74* handle)
    {
        return false;
    }

    internal static unsafe Belvavia.ErrorStatus ClearAndExpire(NativeHandle74* handle)
    {
        // The data is cleared first, then the parameter is expired without an immediate recompute.
        odc(handle).ClearData();
        odc(handle).ExpireSolution(false);
        return Belvavia.ErrorStatus.eOk;
    }

    internal static unsafe Belvavia.ErrorStatus GetIntegerValueAt(NativeHandle74* handle, int pathIndex, int valueIndex, GhRxGoo** pValue)
    {
        // The path index must lie in 0 to PathCount - 1 of the integer parameter's volatile tree.
        if (pathIndex < 0 || pathIndex >= odc(handle).VolatileData.PathCount)
            return Belvavia.ErrorStatus.eInvalidIndex;

        IList branch = odc(handle).VolatileData.get_Branch(pathIndex);
        if (branch == null)
            return Belvavia.ErrorStatus.eNullObjectPointer;

        if (valueIndex < 0 || valueIndex >= branch.Count)
            return Belvavia.ErrorStatus.eInvalidIndex;

        object item = branch[valueIndex];
        if (item == null)
            return Belvavia.ErrorStatus.eNullObjectPointer;

        // Only GH_Integer items pass. A GH_Number holding a whole value is still reported as
        // eWrongObjectType.
        GH_Integer integer = item as GH_Integer;
        if (integer == null)
            return Belvavia.ErrorStatus.eWrongObjectType;

        // The integer goo goes to kph, and its status is returned unchanged.
        return kph(pValue, integer);
    }

    internal static unsafe int GetBranchValueCount(NativeHandle74* handle, int pathIndex)
    {
        if (pathIndex < 0 || pathIndex >= odc(handle).VolatileData.PathCount)
            return 0;
        // The item count of the chosen volatile branch. A bad index gives 0.
        return odc(handle).VolatileData.get_Branch(pathIndex).Count;
    }

    internal static unsafe Belvavia.ErrorStatus CheckPathIndex(NativeHandle74* handle, int pathIndex, GhPath* path)
    {
        if (pathIndex < 0 || pathIndex >= odc(handle).VolatileData.PathCount)
            return Belvavia.ErrorStatus.eInvalidIndex;
        return Belvavia.ErrorStatus.eOk;
    }

    internal static unsafe int GetPathCount(NativeHandle74* handle)
    {
        return odc(handle).VolatileData.PathCount;
    }

    internal static unsafe TbRxClass* GetNativeClass(NativeHandle74* handle)
    {
        // Integer parameters report their class through plw.
        return plw();
    }

    internal static unsafe int GetPersistentBranchCount(NativeBlock24* block, int pathIndex)
    {
        // This reads the stored values of the parameter that odd resolves. A bad index gives 0.
        if (pathIndex < 0 || pathIndex >= odd(block).PersistentData.PathCount)
            return 0;
        return odd(block).PersistentData.get_Branch(pathIndex).Count;
    }

    internal static unsafe int GetPersistentPathCount(NativeBlock24* block)
    {
        return odd(block).PersistentData.PathCount;
    }

    //======================
    // Boolean parameter

    internal static unsafe Belvavia.ErrorStatus SetDataMapping(NativeHandle63* handle, GhRxParam.Mapping mapping)
    {
        GH_DataMapping dataMapping = (GH_DataMapping)mapping;
        if (dataMapping < GH_DataMapping.None || dataMapping > GH_DataMapping.Graft)
            return Belvavia.ErrorStatus.eInvalidInput;

        // The mapping is accepted only within None to Graft and is set on the boolean parameter
        // from odg.
        odg(handle).DataMapping = dataMapping;
        return Belvavia.ErrorStatus.eOk;
    }

    internal static unsafe GhRxParam.Mapping GetDataMapping(NativeHandle63* handle)
    {
        return (GhRxParam.Mapping)odg(handle).DataMapping;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsRecipientAware(NativeHandle63* handle)
    {
        return odg(handle) is IRcpAwareObject;
    }

    internal static unsafe int ReadRecipients(NativeHandle63* handle, NativeBlock39* recipients)
    {
        return 0;
    }

    internal static unsafe Belvavia.ErrorStatus GetRecipientAt(NativeHandle63* handle, int index, GhRxParam** pRecipient)
    {
        return Belvavia.ErrorStatus.eNotImplementedYet;
    }

    internal static unsafe int GetRecipientCount(NativeHandle63* handle)
    {
        return odg(handle).Recipients.Count;
    }

    internal static unsafe int ReadSources(NativeHandle63* handle, NativeBlock39* sources)
    {
        return 0;
    }

    internal static unsafe Belvavia.ErrorStatus GetSourceAt(NativeHandle63* handle, int index, GhRxParam** pSource)
    {
        return Belvavia.ErrorStatus.eNotImplementedYet;
    }

    internal static unsafe int GetSourceCount(NativeHandle63* handle)
    {
        return odg(handle).Sources.Count;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsMappingSupported(NativeHandle63* handle)
    {
        return false;
    }

    internal static unsafe Belvavia.ErrorStatus ClearAndExpire(NativeHandle63* handle)
    {
        // Clearing before expiring, and expiring without recompute, work as in the other groups.
        odg(handle).ClearData();
        odg(handle).ExpireSolution(false);
        return Belvavia.ErrorStatus.eOk;
    }

    internal static unsafe Belvavia.ErrorStatus GetBooleanValueAt(NativeHandle63* handle, int pathIndex, int valueIndex, GhRxGoo** pValue)
    {
        // The boolean lookup checks the path index first, against the volatile tree's PathCount.
        if (pathIndex < 0 || pathIndex >= odg(handle).VolatileData.PathCount)
            return Belvavia.ErrorStatus.eInvalidIndex;

        IList branch = odg(handle).VolatileData.get_Branch(pathIndex);
        if (branch == null)
            return Belvavia.ErrorStatus.eNullObjectPointer;

        if (valueIndex < 0 || valueIndex >= branch.Count)
            return Belvavia.ErrorStatus.eInvalidIndex;

        object item = branch[valueIndex];
        if (item == null)
            return Belvavia.ErrorStatus.eNullObjectPointer;

        // Only GH_Boolean items pass. Other goo types give eWrongObjectType.
        GH_Boolean boolean = item as GH_Boolean;
        if (boolean == null)
            return Belvavia.ErrorStatus.eWrongObjectType;

        // The boolean goo goes to kph, and kph's status is returned.
        return kph(pValue, boolean);
    }

    internal static unsafe int GetBranchValueCount(NativeHandle63* handle, int pathIndex)
    {
        if (pathIndex < 0 || pathIndex >= odg(handle).VolatileData.PathCount)
            return 0;
        // An invalid path gives 0, otherwise the branch's item count.
        return odg(handle).VolatileData.get_Branch(pathIndex).Count;
    }

    internal static unsafe Belvavia.ErrorStatus CheckPathIndex(NativeHandle63* handle, int pathIndex, GhPath* path)
    {
        if (pathIndex < 0 || pathIndex >= odg(handle).VolatileData.PathCount)
            return Belvavia.ErrorStatus.eInvalidIndex;
        return Belvavia.ErrorStatus.eOk;
    }

    internal static unsafe int GetPathCount(NativeHandle63* handle)
    {
        return odg(handle).VolatileData.PathCount;
    }

    internal static unsafe TbRxClass* GetNativeClass(NativeHandle63* handle)
    {
        // Boolean parameters report their class through plx.
        return plx();
    }

    internal static unsafe int GetPersistentBranchCount(NativeBlock17* block, int pathIndex)
    {
        // Unlike the other persistent counters, this one goes through GetPersistentParam. It is
        // resolved twice, once for the range check and once for the count.
        if (pathIndex < 0 || pathIndex >= GetPersistentParam(block).PersistentData.PathCount)
            return 0;
        return GetPersistentParam(block).PersistentData.get_Branch(pathIndex).Count;
    }

    internal static unsafe int GetPersistentPathCount(NativeBlock17* block)
    {
        // The number of paths in the stored boolean values.
        return GetPersistentParam(block).PersistentData.PathCount;
    }

    internal static unsafe GH_PersistentParam<GH_Boolean> GetPersistentParam(NativeBlock17* block)
    {
        // The block pointer is reinterpreted as a NativeHandle63*, so it must address the same
        // data that odg reads for the boolean handle. The result is returned typed as the
        // persistent base class.
        return odg((NativeHandle63*)block);
    }

    //======================
    // Generic parameter

    internal static unsafe Belvavia.ErrorStatus SetDataMapping(NativeHandle71* handle, GhRxParam.Mapping mapping)
    {
        GH_DataMapping dataMapping = (GH_DataMapping)mapping;
        if (dataMapping < GH_DataMapping.None || dataMapping > GH_DataMapping.Graft)
            return Belvavia.ErrorStatus.eInvalidInput;

        // The same numeric range check as the other groups, applied to the generic parameter from
        // odk.
        odk(handle).DataMapping = dataMapping;
        return Belvavia.ErrorStatus.eOk;
    }

    internal static unsafe GhRxParam.Mapping GetDataMapping(NativeHandle71* handle)
    {
        return (GhRxParam.Mapping)odk(handle).DataMapping;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsRecipientAware(NativeHandle71* handle)
    {
        return odk(handle) is IRcpAwareObject;
    }

    internal static unsafe int ReadRecipients(NativeHandle71* handle, NativeBlock39* recipients)
    {
        return 0;
    }

    internal static unsafe Belvavia.ErrorStatus GetRecipientAt(NativeHandle71* handle, int index, GhRxParam** pRecipient)
    {
        return Belvavia.ErrorStatus.eNotImplementedYet;
    }

    internal static unsafe int GetRecipientCount(NativeHandle71* handle)
    {
        return odk(handle).Recipients.Count;
    }

    internal static unsafe int ReadSources(NativeHandle71* handle, NativeBlock39* sources)
    {
        return 0;
    }

    internal static unsafe Belvavia.ErrorStatus GetSourceAt(NativeHandle71* handle, int index, GhRxParam** pSource)
    {
        return Belvavia.ErrorStatus.eNotImplementedYet;
    }

    internal static unsafe int GetSourceCount(NativeHandle71* handle)
    {
        return odk(handle).Sources.Count;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsMappingSupported(NativeHandle71* handle)
    {
        return false;
    }

    internal static unsafe Belvavia.ErrorStatus ClearAndExpire(NativeHandle71* handle)
    {
        // The generic parameter is cleared, then expired without an immediate new solution.
        odk(handle).ClearData();
        odk(handle).ExpireSolution(false);
        return Belvavia.ErrorStatus.eOk;
    }

    internal static unsafe Belvavia.ErrorStatus GetGooValueAt(NativeHandle71* handle, int pathIndex, int valueIndex, GhRxGoo** pValue)
    {
        // The path index must be in 0 to PathCount - 1, or eInvalidIndex is returned.
        if (pathIndex < 0 || pathIndex >= odk(handle).VolatileData.PathCount)
            return Belvavia.ErrorStatus.eInvalidIndex;

        IList branch = odk(handle).VolatileData.get_Branch(pathIndex);
        if (branch == null)
            return Belvavia.ErrorStatus.eNullObjectPointer;

        if (valueIndex < 0 || valueIndex >= branch.Count)
            return Belvavia.ErrorStatus.eInvalidIndex;

        object item = branch[valueIndex];
        if (item == null)
            return Belvavia.ErrorStatus.eNullObjectPointer;

        // Any IGH_Goo passes, so the type check here fails only for items that are not goo at all.
        IGH_Goo goo = item as IGH_Goo;
        if (goo == null)
            return Belvavia.ErrorStatus.eWrongObjectType;

        // The item is given to kph as IGH_Goo, so whichever kph overload takes that type handles
        // every goo kind.
        return kph(pValue, goo);
    }

    internal static unsafe int GetBranchValueCount(NativeHandle71* handle, int pathIndex)
    {
        if (pathIndex < 0 || pathIndex >= odk(handle).VolatileData.PathCount)
            return 0;
        // An invalid path gives 0, otherwise the item count of the volatile branch.
        return odk(handle).VolatileData.get_Branch(pathIndex).Count;
    }

    internal static unsafe Belvavia.ErrorStatus CheckPathIndex(NativeHandle71* handle, int pathIndex, GhPath* path)
    {
        if (pathIndex < 0 || pathIndex >= odk(handle).VolatileData.PathCount)
            return Belvavia.ErrorStatus.eInvalidIndex;
        return Belvavia.ErrorStatus.eOk;
    }

    internal static unsafe int GetPathCount(NativeHandle71* handle)
    {
        return odk(handle).VolatileData.PathCount;
    }

    internal static unsafe TbRxClass* GetNativeClass(NativeHandle71* handle)
    {
        // Generic parameters report their class through ptm.
        return ptm();
    }

    //======================
    // Handles

    internal static unsafe NativeHandle53* ToObjectHandle(GhRxObject* pObject)
    {
        // Only the pointer type changes. The address stays the same.
        return (NativeHandle53*)pObject;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe IGH_DocumentObject GetDocumentObject(DocumentObjectHandle* pUserData)
    {
        // The first 8 bytes at pUserData are read as a 64-bit handle value and rebuilt into a
        // GCHandle. The cast of its Target throws InvalidCastException if that target is some
        // other object type.
        GCHandle handle = (GCHandle)(new IntPtr(*(long*)pUserData));
        return (IGH_DocumentObject)handle.Target;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AreSameHandle(std.sz* lhs, std.sz* rhs)
    {
        // Equality is decided by the first 8 bytes at each pointer, so two entries holding the
        // same stored handle value match even at different addresses.
        return *(long*)lhs == *(long*)rhs;
    }

    internal static unsafe std.NativeBlock42* GetNativeHandleOf(std.sz* This)
    {
        // odr is applied to This, and its result is passed to nzh, which produces the returned
        // pointer.
        return nzh(odr(This));
    }

    internal static unsafe std.ta* FindNativeEntry(std.qd* This, std.ta* pResult, TbDbObjectId* _Keyval)
    {
        // The head comes from reinterpreting the container pointer, not from reading a field.
        std.NativeBlock25* head = CastQdToQl(This);
        std.NativeBlock3* bound = nyl(This, _Keyval);
        // nxr writes the lookup result into the caller's pResult storage, using the bound found
        // for _Keyval and the head, and that same pointer is returned so calls can be chained.
        nxr(pResult, bound, head);

        return pResult;
    }

    internal static unsafe std.sz* CopyNativeEntry(std.qd* This, std.sz* pResult)
    {
        // odt fills the caller's pResult, and the same pointer is handed back.
        odt(This, pResult);
        return pResult;
    }

    internal static unsafe void ClearNativeEntries(std.qd* This)
    {
        std.NativeBlock25* head = CastQdToQl(This);
        // The head and a second view of the same container are passed together to nyn.
        nyn(head, CastQdToQj(This));
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe Rhino.DocObjects.ObjectAttributes GetObjectAttributes(ObjectAttributesHandle* pUserData)
    {
        // The same 8-byte GCHandle decoding as GetDocumentObject. The target must be an
        // ObjectAttributes instance, or the cast throws.
        GCHandle handle = (GCHandle)(new IntPtr(*(long*)pUserData));
        return (Rhino.DocObjects.ObjectAttributes)handle.Target;
    }

    internal static unsafe std.NativeBlock20* ResetNativeNode(std.NativeBlock20* This)
    {
        // odv runs on the node reinterpreted as NativeBlock17*, and the original pointer is
        // returned for chaining.
        odv((std.NativeBlock17*)This);
        return This;
    }

    internal static unsafe std.NativeBlock41* GetNativeNodeHandle(std.NativeBlock20* This)
    {
        // The node is reinterpreted as NativeBlock17*, and odw's result is returned unchanged.
        return odw((std.NativeBlock17*)This);
    }

    internal static unsafe void ResetNativeTable(std.td* This)
    {
        std.NativeBlock24* first = ody(This);
        // The first element from ody and the value from odz are passed together to nyo.
        nyo(first, odz(This));
    }

    internal static unsafe GhRxImpDefinition.ComputingStatus SetComputingStatus(std.NativeBlock33* This, GhRxImpDefinition.ComputingStatus _Value)
    {
        // The value passed in is returned, not read back, so callers get what they set even if oec
        // stores something else.
        oec((std.tf*)This, _Value);
        return _Value;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe GH_Document GetActiveDocument(DocumentHandle* This)
    {
        // The 8 bytes at This are decoded as a GCHandle, and its target is cast to GH_Document.
        GCHandle handle = (GCHandle)(new IntPtr(*(long*)This));
        return (GH_Document)handle.Target;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe GH_Document GetDocumentOwner(DocumentHandle* This)
    {
        // The decoding is identical to GetActiveDocument, so both return the same document for the
        // same pointer.
        GCHandle handle = (GCHandle)(new IntPtr(*(long*)This));
        return (GH_Document)handle.Target;
    }
}
