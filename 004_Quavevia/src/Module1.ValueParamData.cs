/*
 * Gives native callers access to Grasshopper parameters through static functions that take raw
 * native handles. Each function first resolves its handle to a managed IGH_Param, or to an object
 * holding persistent data or geometry flags, through a resolver helper. It then reads or changes
 * that object's data tree, data mapping, wiring counts or expiry state. The same set of functions
 * repeats for point, generic, point-reference, vector, number, boolean and number-reference
 * parameters, varying only in handle type, resolver and the goo type an item must have.
 * Out-of-range indices come back as Belvavia.ErrorStatus codes or zero counts rather than
 * exceptions, and item readers pass a matching goo to kph, which fills the caller's output slot.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using System.Collections;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Empties the point parameter's collected data, then expires it with recompute set to false.
    /// This marks the parameter and its downstream objects as stale without starting a new solution
    /// here. Reports eOk once both calls return, since neither call yields a status of its own.
    /// </summary>
    internal static unsafe Belvavia.ErrorStatus ClearParamDataForPoint(NativeHandle81* b)
    {
        GetParamForPoint(b).ClearData();
        GetParamForPoint(b).ExpireSolution(false);
        var result = Belvavia.ErrorStatus.eOk;
        return result;
    }

    /// <summary>
    /// Reads one item from the point parameter's volatile data tree and passes it to kph, which
    /// writes it into pValue. The checks run in a fixed order and the first failure decides the
    /// result: path outside 0..PathCount-1 gives eOutOfRange, null branch gives eNullObjectPointer,
    /// item outside the branch gives eOutOfRange, null item gives eNullObjectPointer, non-GH_Point
    /// item gives eWrongObjectType. Only when every check passes is kph called, and its status is
    /// returned unchanged. Example: with PathCount 2, pathIndex 2 stops at the first check.
    /// </summary>
    internal static unsafe Belvavia.ErrorStatus GetPointAt(NativeHandle81* b, int pathIndex, int valueIndex, GhRxGoo** pValue)
    {
        Belvavia.ErrorStatus result;
        IList branch = null;
        // Both bounds are tested because a native caller can pass any int. With PathCount 3, only
        // 0, 1 and 2 get past this test.
        if (pathIndex < 0 || pathIndex >= GetParamForPoint(b).VolatileData.PathCount)
            result = Belvavia.ErrorStatus.eOutOfRange;
        else
        {
            // get_Branch takes the branch's position among the tree's paths, not a GH_Path, so the
            // index range-checked above is the one used here.
            branch = GetParamForPoint(b).VolatileData.get_Branch(pathIndex);
            if (branch == null)
                result = Belvavia.ErrorStatus.eNullObjectPointer;
            else if (valueIndex < 0 || valueIndex >= branch.Count)
                result = Belvavia.ErrorStatus.eOutOfRange;
            else
            {
                // The item is read as a plain object before the cast, so that a null entry and an
                // entry of another goo type can be told apart below.
                object value = branch[valueIndex];
                GH_Point point = value as GH_Point;
                // The null test has to come before the type test: `as` also yields null for a null
                // input, so testing point first would report an empty slot as eWrongObjectType.
                if (value == null)
                    result = Belvavia.ErrorStatus.eNullObjectPointer;
                else if (point == null)
                    result = Belvavia.ErrorStatus.eWrongObjectType;
                else
                    result = kph(pValue, point);
            }
        }
        return result;
    }

    /// <summary>
    /// Returns the item count of the branch at pathIndex, or 0 when pathIndex falls outside
    /// 0..PathCount-1. A result of 0 therefore cannot tell an invalid path from an empty branch;
    /// ValidatePathForPoint makes that distinction. Example: with PathCount 3, both -1 and 3 give
    /// 0.
    /// </summary>
    internal static unsafe int GetBranchCountForPoint(NativeHandle81* b, int pathIndex)
    {
        int result;
        if (pathIndex < 0 || pathIndex >= GetParamForPoint(b).VolatileData.PathCount)
            result = 0;
        else
            result = GetParamForPoint(b).VolatileData.get_Branch(pathIndex).Count;
        return result;
    }

    /// <summary>
    /// Checks only whether pathIndex lies within 0..PathCount-1 of the volatile tree. Returns
    /// eOutOfRange if it does not and eOk if it does, using the same bound as GetPointAt and
    /// GetBranchCountForPoint.
    /// </summary>
    internal static unsafe Belvavia.ErrorStatus ValidatePathForPoint(NativeHandle81* b, int pathIndex, GhPath* path)
    {
        Belvavia.ErrorStatus result;
        if (pathIndex < 0 || pathIndex >= GetParamForPoint(b).VolatileData.PathCount)
            result = Belvavia.ErrorStatus.eOutOfRange;
        else
            result = Belvavia.ErrorStatus.eOk;
        return result;
    }

    /// <summary>
    /// Number of branches in the volatile tree. The valid path indices for the item, branch-count
    /// and validate functions are 0 up to this value minus one.
    /// </summary>
    internal static unsafe int GetPathCountForPoint(NativeHandle81* b)
    {
        var result = GetParamForPoint(b).VolatileData.PathCount;
        return result;
    }

    /// <summary>
    /// The descriptor comes from plq alone, the same call GetNativeTypeForPointRef makes, so point
    /// and point-reference parameters report one shared native type.
    /// </summary>
    internal static unsafe TbRxClass* GetNativeTypeForPoint(NativeHandle81* b)
    {
        var result = plq();
        return result;
    }

    /// <summary>
    /// Resolves a point handle by reinterpreting it as NativeHandle50* and passing it to oby. Every
    /// point function above goes through here, so changing this resolution changes all of them. The
    /// cast changes only the pointer's declared type; no data is converted.
    /// </summary>
    internal static unsafe IGH_Param GetParamForPoint(NativeHandle81* b)
    {
        IGH_Param result = oby((NativeHandle50*)b);
        return result;
    }

    /// <summary>
    /// Sets how the generic parameter reshapes incoming data. Values outside 0..2 are rejected with
    /// eInvalidInput and leave DataMapping untouched. Values inside are cast straight to
    /// GH_DataMapping, so the numeric order of GhRxParam.Mapping has to match GH_DataMapping's
    /// None, Flatten, Graft. Example: 3 fails the upper bound, while 1 is stored as GH_DataMapping
    /// value 1.
    /// </summary>
    internal static unsafe Belvavia.ErrorStatus SetDataMappingForGeneric(NativeHandle72* b, GhRxParam.Mapping mapping)
    {
        Belvavia.ErrorStatus result;
        // The enum is compared as an int so that numbers with no named GhRxParam.Mapping member,
        // which a native caller can still pass, are caught. A negative value fails the first test.
        if ((int)mapping < 0 || (int)mapping > 2)
        {
            result = Belvavia.ErrorStatus.eInvalidInput;
        }
        else
        {
            GetParamForGeneric(b).DataMapping = (GH_DataMapping)mapping;
            result = Belvavia.ErrorStatus.eOk;
        }
        return result;
    }

    internal static unsafe GhRxParam.Mapping GetDataMappingForGeneric(NativeHandle72* b)
    {
        // Casts back without a range check. This is the inverse of the setter's cast and relies on
        // the same matching numeric order.
        var result = (GhRxParam.Mapping)GetParamForGeneric(b).DataMapping;
        return result;
    }

    /// <summary>
    /// U1 marshals the bool as a single byte for the native side, instead of the default four-byte
    /// Win32 BOOL.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsRcpAwareForGeneric(NativeHandle72* b)
    {
        // A runtime type test on the resolved parameter: true only when its concrete type
        // implements IRcpAwareObject.
        var result = GetParamForGeneric(b) is IRcpAwareObject;
        return result;
    }

    internal static unsafe int GetRecipientsForGeneric(NativeHandle72* b, NativeBlock39* recipients)
    {
        var result = 0;
        return result;
    }

    internal static unsafe Belvavia.ErrorStatus GetRecipientAtForGeneric(NativeHandle72* b, int index, GhRxParam** pRecipient)
    {
        var result = Belvavia.ErrorStatus.eNotImplementedYet;
        return result;
    }

    internal static unsafe int GetRecipientCountForGeneric(NativeHandle72* b)
    {
        // Counts the parameters wired downstream of this one, read live from the Recipients list
        // on each call.
        var result = GetParamForGeneric(b).Recipients.Count;
        return result;
    }

    internal static unsafe int GetSourcesForGeneric(NativeHandle72* b, NativeBlock39* sources)
    {
        var result = 0;
        return result;
    }

    internal static unsafe Belvavia.ErrorStatus GetSourceAtForGeneric(NativeHandle72* b, int index, GhRxParam** pSource)
    {
        var result = Belvavia.ErrorStatus.eNotImplementedYet;
        return result;
    }

    internal static unsafe int GetSourceCountForGeneric(NativeHandle72* b)
    {
        // Counts the parameters feeding this one, read live from the Sources list, so the value
        // changes as wires are added or removed.
        var result = GetParamForGeneric(b).Sources.Count;
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsDataPersistentForGeneric(NativeHandle72* b)
    {
        var result = false;
        return result;
    }

    /// <summary>
    /// Same clear-then-expire sequence as the point version, applied to the parameter resolved
    /// through GetParamForGeneric.
    /// </summary>
    internal static unsafe Belvavia.ErrorStatus ClearParamDataForGeneric(NativeHandle72* b)
    {
        GetParamForGeneric(b).ClearData();
        GetParamForGeneric(b).ExpireSolution(false);
        var result = Belvavia.ErrorStatus.eOk;
        return result;
    }

    /// <summary>
    /// Same ordered checks as GetPointAt, except that any IGH_Goo is accepted. eWrongObjectType
    /// therefore arises only for a non-null entry that does not implement IGH_Goo.
    /// </summary>
    internal static unsafe Belvavia.ErrorStatus GetGooAt(NativeHandle72* b, int pathIndex, int valueIndex, GhRxGoo** pValue)
    {
        Belvavia.ErrorStatus result;
        IList branch = null;
        if (pathIndex < 0 || pathIndex >= GetParamForGeneric(b).VolatileData.PathCount)
            result = Belvavia.ErrorStatus.eOutOfRange;
        else
        {
            branch = GetParamForGeneric(b).VolatileData.get_Branch(pathIndex);
            if (branch == null)
                result = Belvavia.ErrorStatus.eNullObjectPointer;
            else if (valueIndex < 0 || valueIndex >= branch.Count)
                result = Belvavia.ErrorStatus.eOutOfRange;
            else
            {
                object value = branch[valueIndex];
                // Casting to the IGH_Goo interface rather than to a concrete goo class is what
                // lets this reader return items of every value type the generic parameter holds.
                IGH_Goo goo = value as IGH_Goo;
                if (value == null)
                    result = Belvavia.ErrorStatus.eNullObjectPointer;
                else if (goo == null)
                    result = Belvavia.ErrorStatus.eWrongObjectType;
                else
                    result = kph(pValue, goo);
            }
        }
        return result;
    }

    /// <summary>
    /// Returns 0 for an out-of-range path, just as an empty branch does. Example: with PathCount 1,
    /// pathIndex 1 gives 0.
    /// </summary>
    internal static unsafe int GetBranchCountForGeneric(NativeHandle72* b, int pathIndex)
    {
        int result;
        if (pathIndex < 0 || pathIndex >= GetParamForGeneric(b).VolatileData.PathCount)
            result = 0;
        else
            result = GetParamForGeneric(b).VolatileData.get_Branch(pathIndex).Count;
        return result;
    }

    internal static unsafe Belvavia.ErrorStatus ValidatePathForGeneric(NativeHandle72* b, int pathIndex, GhPath* path)
    {
        Belvavia.ErrorStatus result;
        // Uses the same 0..PathCount-1 bound as GetGooAt, so eOk here means the first check of
        // GetGooAt will pass for this index.
        if (pathIndex < 0 || pathIndex >= GetParamForGeneric(b).VolatileData.PathCount)
            result = Belvavia.ErrorStatus.eOutOfRange;
        else
            result = Belvavia.ErrorStatus.eOk;
        return result;
    }

    internal static unsafe int GetPathCountForGeneric(NativeHandle72* b)
    {
        var result = GetParamForGeneric(b).VolatileData.PathCount;
        return result;
    }

    /// <summary>
    /// The generic parameter's descriptor comes from ptm, a different call from the plq used for
    /// points.
    /// </summary>
    internal static unsafe TbRxClass* GetNativeTypeForGeneric(NativeHandle72* b)
    {
        var result = ptm();
        return result;
    }

    /// <summary>
    /// Generic handles are reinterpreted as NativeHandle61* and resolved through oca. All generic
    /// functions depend on this one mapping.
    /// </summary>
    internal static unsafe IGH_Param GetParamForGeneric(NativeHandle72* b)
    {
        IGH_Param result = oca((NativeHandle61*)b);
        return result;
    }

    /// <summary>
    /// The point-reference functions resolve their handle by calling ocd directly on each use. They
    /// have no local GetParam helper and apply no pointer cast.
    /// </summary>
    internal static unsafe Belvavia.ErrorStatus SetDataMappingForPointRef(NativeHandle82* b, GhRxParam.Mapping mapping)
    {
        Belvavia.ErrorStatus result;
        if ((int)mapping < 0 || (int)mapping > 2)
        {
            result = Belvavia.ErrorStatus.eInvalidInput;
        }
        else
        {
            // The range check above guarantees that only 0, 1 or 2 reaches this cast.
            ocd(b).DataMapping = (GH_DataMapping)mapping;
            result = Belvavia.ErrorStatus.eOk;
        }
        return result;
    }

    internal static unsafe GhRxParam.Mapping GetDataMappingForPointRef(NativeHandle82* b)
    {
        // Returns whatever DataMapping holds, converted by value to GhRxParam.Mapping.
        var result = (GhRxParam.Mapping)ocd(b).DataMapping;
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsRcpAwareForPointRef(NativeHandle82* b)
    {
        // True only when the object returned by ocd implements IRcpAwareObject.
        var result = ocd(b) is IRcpAwareObject;
        return result;
    }

    internal static unsafe int GetRecipientsForPointRef(NativeHandle82* b, NativeBlock39* recipients)
    {
        var result = 0;
        return result;
    }

    internal static unsafe Belvavia.ErrorStatus GetRecipientAtForPointRef(NativeHandle82* b, int index, GhRxParam** pRecipient)
    {
        var result = Belvavia.ErrorStatus.eNotImplementedYet;
        return result;
    }

    internal static unsafe int GetRecipientCountForPointRef(NativeHandle82* b)
    {
        // Downstream wire count, taken directly from the live Recipients list.
        var result = ocd(b).Recipients.Count;
        return result;
    }

    internal static unsafe int GetSourcesForPointRef(NativeHandle82* b, NativeBlock39* sources)
    {
        var result = 0;
        return result;
    }

    internal static unsafe Belvavia.ErrorStatus GetSourceAtForPointRef(NativeHandle82* b, int index, GhRxParam** pSource)
    {
        var result = Belvavia.ErrorStatus.eNotImplementedYet;
        return result;
    }

    internal static unsafe int GetSourceCountForPointRef(NativeHandle82* b)
    {
        // Upstream wire count, taken directly from the live Sources list.
        var result = ocd(b).Sources.Count;
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsDataPersistentForPointRef(NativeHandle82* b)
    {
        var result = false;
        return result;
    }

    internal static unsafe Belvavia.ErrorStatus ClearParamDataForPointRef(NativeHandle82* b)
    {
        // Clears the data, then expires without recompute, as the other ClearParamData functions
        // do.
        ocd(b).ClearData();
        ocd(b).ExpireSolution(false);
        var result = Belvavia.ErrorStatus.eOk;
        return result;
    }

    /// <summary>
    /// Point-reference items must be GH_Point, the same goo type GetPointAt requires. The
    /// null-before-type ordering gives the same status codes for the same failures.
    /// </summary>
    internal static unsafe Belvavia.ErrorStatus GetPointRefAt(NativeHandle82* b, int pathIndex, int valueIndex, GhRxGoo** pValue)
    {
        Belvavia.ErrorStatus result;
        IList branch = null;
        if (pathIndex < 0 || pathIndex >= ocd(b).VolatileData.PathCount)
            result = Belvavia.ErrorStatus.eOutOfRange;
        else
        {
            branch = ocd(b).VolatileData.get_Branch(pathIndex);
            if (branch == null)
                result = Belvavia.ErrorStatus.eNullObjectPointer;
            else if (valueIndex < 0 || valueIndex >= branch.Count)
                result = Belvavia.ErrorStatus.eOutOfRange;
            else
            {
                object value = branch[valueIndex];
                // A non-null entry of any type other than GH_Point makes this null and leads to
                // eWrongObjectType.
                GH_Point point = value as GH_Point;
                if (value == null)
                    result = Belvavia.ErrorStatus.eNullObjectPointer;
                else if (point == null)
                    result = Belvavia.ErrorStatus.eWrongObjectType;
                else
                    result = kph(pValue, point);
            }
        }
        return result;
    }

    internal static unsafe int GetBranchCountForPointRef(NativeHandle82* b, int pathIndex)
    {
        int result;
        // With PathCount 0, for example after the volatile data has been emptied, every pathIndex
        // fails this test and the function returns 0.
        if (pathIndex < 0 || pathIndex >= ocd(b).VolatileData.PathCount)
            result = 0;
        else
            result = ocd(b).VolatileData.get_Branch(pathIndex).Count;
        return result;
    }

    internal static unsafe Belvavia.ErrorStatus ValidatePathForPointRef(NativeHandle82* b, int pathIndex, GhPath* path)
    {
        Belvavia.ErrorStatus result;
        // Uses the same bound as GetPointRefAt's first check.
        if (pathIndex < 0 || pathIndex >= ocd(b).VolatileData.PathCount)
            result = Belvavia.ErrorStatus.eOutOfRange;
        else
            result = Belvavia.ErrorStatus.eOk;
        return result;
    }

    internal static unsafe int GetPathCountForPointRef(NativeHandle82* b)
    {
        var result = ocd(b).VolatileData.PathCount;
        return result;
    }

    /// <summary>
    /// Shares plq with the point parameter, so both report the same native type.
    /// </summary>
    internal static unsafe TbRxClass* GetNativeTypeForPointRef(NativeHandle82* b)
    {
        var result = plq();
        return result;
    }

    /// <summary>
    /// Reads PersistentData, the values stored on the parameter itself, rather than the volatile
    /// tree filled during a solution. Out-of-range paths give 0, as in the volatile versions.
    /// Example: with two persistent paths, pathIndex 2 returns 0.
    /// </summary>
    internal static unsafe int GetBranchCountForPersistent(NativeBlock28* b, int pathIndex)
    {
        int result;
        if (pathIndex < 0 || pathIndex >= oce(b).PersistentData.PathCount)
            result = 0;
        else
            result = oce(b).PersistentData.get_Branch(pathIndex).Count;
        return result;
    }

    internal static unsafe int GetPathCountForPersistent(NativeBlock28* b)
    {
        // Valid indices for GetBranchCountForPersistent run from 0 to this count minus one.
        var result = oce(b).PersistentData.PathCount;
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsReferencedGeometry(NativeHandle09* b)
    {
        // The NativeHandle09* is reinterpreted as NativeHandle22* before obt resolves it. The flag
        // is read fresh from the resolved object on each call.
        var result = obt((NativeHandle22*)b).IsReferencedGeometry;
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsGeometryLoaded(NativeHandle09* b)
    {
        // Resolves the handle the same way as IsReferencedGeometry but reports IsGeometryLoaded,
        // marshalled to the native side as one byte.
        var result = obt((NativeHandle22*)b).IsGeometryLoaded;
        return result;
    }

    /// <summary>
    /// The vector functions resolve their NativeBlock05* handle through oci directly on each use
    /// and follow the same rules as the point set.
    /// </summary>
    internal static unsafe Belvavia.ErrorStatus SetDataMappingForVector(NativeBlock05* b, GhRxParam.Mapping mapping)
    {
        Belvavia.ErrorStatus result;
        // Any mapping outside 0..2 gives eInvalidInput without touching the vector parameter.
        if ((int)mapping < 0 || (int)mapping > 2)
        {
            result = Belvavia.ErrorStatus.eInvalidInput;
        }
        else
        {
            oci(b).DataMapping = (GH_DataMapping)mapping;
            result = Belvavia.ErrorStatus.eOk;
        }
        return result;
    }

    internal static unsafe GhRxParam.Mapping GetDataMappingForVector(NativeBlock05* b)
    {
        var result = (GhRxParam.Mapping)oci(b).DataMapping;
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsRcpAwareForVector(NativeBlock05* b)
    {
        // A runtime type test on the vector parameter returned by oci.
        var result = oci(b) is IRcpAwareObject;
        return result;
    }

    internal static unsafe int GetRecipientsForVector(NativeBlock05* b, NativeBlock39* recipients)
    {
        var result = 0;
        return result;
    }

    internal static unsafe Belvavia.ErrorStatus GetRecipientAtForVector(NativeBlock05* b, int index, GhRxParam** pRecipient)
    {
        var result = Belvavia.ErrorStatus.eNotImplementedYet;
        return result;
    }

    internal static unsafe int GetRecipientCountForVector(NativeBlock05* b)
    {
        // Live downstream wire count of the vector parameter.
        var result = oci(b).Recipients.Count;
        return result;
    }

    internal static unsafe int GetSourcesForVector(NativeBlock05* b, NativeBlock39* sources)
    {
        var result = 0;
        return result;
    }

    internal static unsafe Belvavia.ErrorStatus GetSourceAtForVector(NativeBlock05* b, int index, GhRxParam** pSource)
    {
        var result = Belvavia.ErrorStatus.eNotImplementedYet;
        return result;
    }

    internal static unsafe int GetSourceCountForVector(NativeBlock05* b)
    {
        // Live upstream wire count of the vector parameter.
        var result = oci(b).Sources.Count;
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsDataPersistentForVector(NativeBlock05* b)
    {
        var result = false;
        return result;
    }

    internal static unsafe Belvavia.ErrorStatus ClearParamDataForVector(NativeBlock05* b)
    {
        // Empties the vector parameter's data, then marks it expired without starting a solution.
        oci(b).ClearData();
        oci(b).ExpireSolution(false);
        var result = Belvavia.ErrorStatus.eOk;
        return result;
    }

    /// <summary>
    /// Same ordered checks as GetPointAt, but the item must be a GH_Vector. A GH_Point stored in a
    /// vector tree would give eWrongObjectType.
    /// </summary>
    internal static unsafe Belvavia.ErrorStatus GetVectorAt(NativeBlock05* b, int pathIndex, int valueIndex, GhRxGoo** pValue)
    {
        Belvavia.ErrorStatus result;
        IList branch = null;
        if (pathIndex < 0 || pathIndex >= oci(b).VolatileData.PathCount)
            result = Belvavia.ErrorStatus.eOutOfRange;
        else
        {
            branch = oci(b).VolatileData.get_Branch(pathIndex);
            if (branch == null)
                result = Belvavia.ErrorStatus.eNullObjectPointer;
            else if (valueIndex < 0 || valueIndex >= branch.Count)
                result = Belvavia.ErrorStatus.eOutOfRange;
            else
            {
                object value = branch[valueIndex];
                // `as` yields null for both a null entry and a non-vector entry. The next test
                // separates the two cases.
                GH_Vector vector = value as GH_Vector;
                if (value == null)
                    result = Belvavia.ErrorStatus.eNullObjectPointer;
                else if (vector == null)
                    result = Belvavia.ErrorStatus.eWrongObjectType;
                else
                    result = kph(pValue, vector);
            }
        }
        return result;
    }

    internal static unsafe int GetBranchCountForVector(NativeBlock05* b, int pathIndex)
    {
        int result;
        // With PathCount 4, pathIndex 4 gives 0 rather than an exception.
        if (pathIndex < 0 || pathIndex >= oci(b).VolatileData.PathCount)
            result = 0;
        else
            result = oci(b).VolatileData.get_Branch(pathIndex).Count;
        return result;
    }

    internal static unsafe Belvavia.ErrorStatus ValidatePathForVector(NativeBlock05* b, int pathIndex, GhPath* path)
    {
        Belvavia.ErrorStatus result;
        // eOk here means pathIndex is a valid first argument for GetVectorAt and
        // GetBranchCountForVector.
        if (pathIndex < 0 || pathIndex >= oci(b).VolatileData.PathCount)
            result = Belvavia.ErrorStatus.eOutOfRange;
        else
            result = Belvavia.ErrorStatus.eOk;
        return result;
    }

    internal static unsafe int GetPathCountForVector(NativeBlock05* b)
    {
        var result = oci(b).VolatileData.PathCount;
        return result;
    }

    /// <summary>
    /// Vector parameters get their descriptor from plr.
    /// </summary>
    internal static unsafe TbRxClass* GetNativeTypeForVector(NativeBlock05* b)
    {
        var result = plr();
        return result;
    }

    /// <summary>
    /// Reads the persistent tree of the object resolved through ocj from a NativeBlock33* handle;
    /// out-of-range paths give 0.
    /// </summary>
    internal static unsafe int GetBranchCountForPersistentVector(NativeBlock33* b, int pathIndex)
    {
        int result;
        if (pathIndex < 0 || pathIndex >= ocj(b).PersistentData.PathCount)
            result = 0;
        else
            result = ocj(b).PersistentData.get_Branch(pathIndex).Count;
        return result;
    }

    internal static unsafe int GetPathCountForPersistentVector(NativeBlock33* b)
    {
        // Upper bound, exclusive, for the pathIndex of GetBranchCountForPersistentVector.
        var result = ocj(b).PersistentData.PathCount;
        return result;
    }

    /// <summary>
    /// The number functions go through GetParamForNumber and follow the same rules as the point
    /// set: mapping 0..2 only, with eInvalidInput otherwise.
    /// </summary>
    internal static unsafe Belvavia.ErrorStatus SetDataMappingForNumber(NativeHandle77* b, GhRxParam.Mapping mapping)
    {
        Belvavia.ErrorStatus result;
        if ((int)mapping < 0 || (int)mapping > 2)
        {
            result = Belvavia.ErrorStatus.eInvalidInput;
        }
        else
        {
            GetParamForNumber(b).DataMapping = (GH_DataMapping)mapping;
            result = Belvavia.ErrorStatus.eOk;
        }
        return result;
    }

    internal static unsafe GhRxParam.Mapping GetDataMappingForNumber(NativeHandle77* b)
    {
        // Converts back to GhRxParam.Mapping with no range check.
        var result = (GhRxParam.Mapping)GetParamForNumber(b).DataMapping;
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsRcpAwareForNumber(NativeHandle77* b)
    {
        var result = GetParamForNumber(b) is IRcpAwareObject;
        return result;
    }

    internal static unsafe int GetRecipientsForNumber(NativeHandle77* b, NativeBlock39* recipients)
    {
        var result = 0;
        return result;
    }

    internal static unsafe Belvavia.ErrorStatus GetRecipientAtForNumber(NativeHandle77* b, int index, GhRxParam** pRecipient)
    {
        var result = Belvavia.ErrorStatus.eNotImplementedYet;
        return result;
    }

    internal static unsafe int GetRecipientCountForNumber(NativeHandle77* b)
    {
        // Live downstream wire count of the number parameter.
        var result = GetParamForNumber(b).Recipients.Count;
        return result;
    }

    internal static unsafe int GetSourcesForNumber(NativeHandle77* b, NativeBlock39* sources)
    {
        var result = 0;
        return result;
    }

    internal static unsafe Belvavia.ErrorStatus GetSourceAtForNumber(NativeHandle77* b, int index, GhRxParam** pSource)
    {
        var result = Belvavia.ErrorStatus.eNotImplementedYet;
        return result;
    }

    internal static unsafe int GetSourceCountForNumber(NativeHandle77* b)
    {
        // Live upstream wire count of the number parameter.
        var result = GetParamForNumber(b).Sources.Count;
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsDataPersistentForNumber(NativeHandle77* b)
    {
        var result = false;
        return result;
    }

    internal static unsafe Belvavia.ErrorStatus ClearParamDataForNumber(NativeHandle77* b)
    {
        // Clears, then expires without recompute; both steps re-resolve the handle through
        // GetParamForNumber.
        GetParamForNumber(b).ClearData();
        GetParamForNumber(b).ExpireSolution(false);
        var result = Belvavia.ErrorStatus.eOk;
        return result;
    }

    /// <summary>
    /// The item must be a GH_Number. The checks run in the same order as GetPointAt. Example: a
    /// branch holding three numbers accepts valueIndex 0 to 2, and valueIndex 3 gives eOutOfRange.
    /// </summary>
    internal static unsafe Belvavia.ErrorStatus GetNumberAt(NativeHandle77* b, int pathIndex, int valueIndex, GhRxGoo** pValue)
    {
        Belvavia.ErrorStatus result;
        IList branch = null;
        if (pathIndex < 0 || pathIndex >= GetParamForNumber(b).VolatileData.PathCount)
            result = Belvavia.ErrorStatus.eOutOfRange;
        else
        {
            branch = GetParamForNumber(b).VolatileData.get_Branch(pathIndex);
            if (branch == null)
                result = Belvavia.ErrorStatus.eNullObjectPointer;
            else if (valueIndex < 0 || valueIndex >= branch.Count)
                result = Belvavia.ErrorStatus.eOutOfRange;
            else
            {
                object value = branch[valueIndex];
                // A non-null entry that is not a GH_Number makes this null and yields
                // eWrongObjectType below.
                GH_Number number = value as GH_Number;
                if (value == null)
                    result = Belvavia.ErrorStatus.eNullObjectPointer;
                else if (number == null)
                    result = Belvavia.ErrorStatus.eWrongObjectType;
                else
                    result = kph(pValue, number);
            }
        }
        return result;
    }

    internal static unsafe int GetBranchCountForNumber(NativeHandle77* b, int pathIndex)
    {
        int result;
        // Returns 0 for any pathIndex outside the volatile tree.
        if (pathIndex < 0 || pathIndex >= GetParamForNumber(b).VolatileData.PathCount)
            result = 0;
        else
            result = GetParamForNumber(b).VolatileData.get_Branch(pathIndex).Count;
        return result;
    }

    internal static unsafe Belvavia.ErrorStatus ValidatePathForNumber(NativeHandle77* b, int pathIndex, GhPath* path)
    {
        Belvavia.ErrorStatus result;
        // Uses the same bound as GetNumberAt's first check.
        if (pathIndex < 0 || pathIndex >= GetParamForNumber(b).VolatileData.PathCount)
            result = Belvavia.ErrorStatus.eOutOfRange;
        else
            result = Belvavia.ErrorStatus.eOk;
        return result;
    }

    internal static unsafe int GetPathCountForNumber(NativeHandle77* b)
    {
        var result = GetParamForNumber(b).VolatileData.PathCount;
        return result;
    }

    internal static unsafe TbRxClass* GetNativeTypeForNumber(NativeHandle77* b)
    {
        // plv is shared with the number-reference parameter, so both report one native type.
        var result = plv();
        return result;
    }

    internal static unsafe IGH_Param GetParamForNumber(NativeHandle77* b)
    {
        // Number handles are reinterpreted as NativeHandle42* and resolved through ocl.
        IGH_Param result = ocl((NativeHandle42*)b);
        return result;
    }

    /// <summary>
    /// The boolean functions go through GetParamForBoolean. Mapping values outside 0..2 are
    /// rejected, as for the other parameter kinds.
    /// </summary>
    internal static unsafe Belvavia.ErrorStatus SetDataMappingForBoolean(NativeHandle64* b, GhRxParam.Mapping mapping)
    {
        Belvavia.ErrorStatus result;
        if ((int)mapping < 0 || (int)mapping > 2)
        {
            result = Belvavia.ErrorStatus.eInvalidInput;
        }
        else
        {
            GetParamForBoolean(b).DataMapping = (GH_DataMapping)mapping;
            result = Belvavia.ErrorStatus.eOk;
        }
        return result;
    }

    internal static unsafe GhRxParam.Mapping GetDataMappingForBoolean(NativeHandle64* b)
    {
        // Converts DataMapping back without validation.
        var result = (GhRxParam.Mapping)GetParamForBoolean(b).DataMapping;
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsRcpAwareForBoolean(NativeHandle64* b)
    {
        var result = GetParamForBoolean(b) is IRcpAwareObject;
        return result;
    }

    internal static unsafe int GetRecipientsForBoolean(NativeHandle64* b, NativeBlock39* recipients)
    {
        var result = 0;
        return result;
    }

    internal static unsafe Belvavia.ErrorStatus GetRecipientAtForBoolean(NativeHandle64* b, int index, GhRxParam** pRecipient)
    {
        var result = Belvavia.ErrorStatus.eNotImplementedYet;
        return result;
    }

    internal static unsafe int GetRecipientCountForBoolean(NativeHandle64* b)
    {
        // Live downstream wire count of the boolean parameter.
        var result = GetParamForBoolean(b).Recipients.Count;
        return result;
    }

    internal static unsafe int GetSourcesForBoolean(NativeHandle64* b, NativeBlock39* sources)
    {
        var result = 0;
        return result;
    }

    internal static unsafe Belvavia.ErrorStatus GetSourceAtForBoolean(NativeHandle64* b, int index, GhRxParam** pSource)
    {
        var result = Belvavia.ErrorStatus.eNotImplementedYet;
        return result;
    }

    internal static unsafe int GetSourceCountForBoolean(NativeHandle64* b)
    {
        // Live upstream wire count of the boolean parameter.
        var result = GetParamForBoolean(b).Sources.Count;
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsDataPersistentForBoolean(NativeHandle64* b)
    {
        var result = false;
        return result;
    }

    internal static unsafe Belvavia.ErrorStatus ClearParamDataForBoolean(NativeHandle64* b)
    {
        // Empties the boolean parameter's data, then expires it with recompute false.
        GetParamForBoolean(b).ClearData();
        GetParamForBoolean(b).ExpireSolution(false);
        var result = Belvavia.ErrorStatus.eOk;
        return result;
    }

    /// <summary>
    /// The item must be a GH_Boolean. A null slot gives eNullObjectPointer, and any other goo type
    /// gives eWrongObjectType.
    /// </summary>
    internal static unsafe Belvavia.ErrorStatus GetBooleanAt(NativeHandle64* b, int pathIndex, int valueIndex, GhRxGoo** pValue)
    {
        Belvavia.ErrorStatus result;
        IList branch = null;
        if (pathIndex < 0 || pathIndex >= GetParamForBoolean(b).VolatileData.PathCount)
            result = Belvavia.ErrorStatus.eOutOfRange;
        else
        {
            branch = GetParamForBoolean(b).VolatileData.get_Branch(pathIndex);
            if (branch == null)
                result = Belvavia.ErrorStatus.eNullObjectPointer;
            else if (valueIndex < 0 || valueIndex >= branch.Count)
                result = Belvavia.ErrorStatus.eOutOfRange;
            else
            {
                object value = branch[valueIndex];
                // The cast result is tested only after the raw value has been checked for null.
                GH_Boolean boolean = value as GH_Boolean;
                if (value == null)
                    result = Belvavia.ErrorStatus.eNullObjectPointer;
                else if (boolean == null)
                    result = Belvavia.ErrorStatus.eWrongObjectType;
                else
                    result = kph(pValue, boolean);
            }
        }
        return result;
    }

    internal static unsafe int GetBranchCountForBoolean(NativeHandle64* b, int pathIndex)
    {
        int result;
        // Returns 0 both for an invalid path and for an empty branch.
        if (pathIndex < 0 || pathIndex >= GetParamForBoolean(b).VolatileData.PathCount)
            result = 0;
        else
            result = GetParamForBoolean(b).VolatileData.get_Branch(pathIndex).Count;
        return result;
    }

    internal static unsafe Belvavia.ErrorStatus ValidatePathForBoolean(NativeHandle64* b, int pathIndex, GhPath* path)
    {
        Belvavia.ErrorStatus result;
        // Uses the same bound as GetBooleanAt's path check.
        if (pathIndex < 0 || pathIndex >= GetParamForBoolean(b).VolatileData.PathCount)
            result = Belvavia.ErrorStatus.eOutOfRange;
        else
            result = Belvavia.ErrorStatus.eOk;
        return result;
    }

    internal static unsafe int GetPathCountForBoolean(NativeHandle64* b)
    {
        var result = GetParamForBoolean(b).VolatileData.PathCount;
        return result;
    }

    internal static unsafe TbRxClass* GetNativeTypeForBoolean(NativeHandle64* b)
    {
        // Boolean parameters get their descriptor from plx.
        var result = plx();
        return result;
    }

    internal static unsafe IGH_Param GetParamForBoolean(NativeHandle64* b)
    {
        // Boolean handles are reinterpreted as NativeHandle36* and resolved through ocn.
        IGH_Param result = ocn((NativeHandle36*)b);
        return result;
    }

    /// <summary>
    /// The number-reference functions go through GetParamForNumberRef. They apply the same 0..2
    /// mapping rule as the other parameter kinds.
    /// </summary>
    internal static unsafe Belvavia.ErrorStatus SetDataMappingForNumberRef(NativeHandle76* b, GhRxParam.Mapping mapping)
    {
        Belvavia.ErrorStatus result;
        if ((int)mapping < 0 || (int)mapping > 2)
        {
            result = Belvavia.ErrorStatus.eInvalidInput;
        }
        else
        {
            GetParamForNumberRef(b).DataMapping = (GH_DataMapping)mapping;
            result = Belvavia.ErrorStatus.eOk;
        }
        return result;
    }

    internal static unsafe GhRxParam.Mapping GetDataMappingForNumberRef(NativeHandle76* b)
    {
        // Converts back to GhRxParam.Mapping with no range check.
        var result = (GhRxParam.Mapping)GetParamForNumberRef(b).DataMapping;
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsRcpAwareForNumberRef(NativeHandle76* b)
    {
        var result = GetParamForNumberRef(b) is IRcpAwareObject;
        return result;
    }

    internal static unsafe int GetRecipientsForNumberRef(NativeHandle76* b, NativeBlock39* recipients)
    {
        var result = 0;
        return result;
    }

    internal static unsafe Belvavia.ErrorStatus GetRecipientAtForNumberRef(NativeHandle76* b, int index, GhRxParam** pRecipient)
    {
        var result = Belvavia.ErrorStatus.eNotImplementedYet;
        return result;
    }

    internal static unsafe int GetRecipientCountForNumberRef(NativeHandle76* b)
    {
        // Live downstream wire count of the number-reference parameter.
        var result = GetParamForNumberRef(b).Recipients.Count;
        return result;
    }

    internal static unsafe int GetSourcesForNumberRef(NativeHandle76* b, NativeBlock39* sources)
    {
        var result = 0;
        return result;
    }

    internal static unsafe Belvavia.ErrorStatus GetSourceAtForNumberRef(NativeHandle76* b, int index, GhRxParam** pSource)
    {
        var result = Belvavia.ErrorStatus.eNotImplementedYet;
        return result;
    }

    internal static unsafe int GetSourceCountForNumberRef(NativeHandle76* b)
    {
        // Live upstream wire count of the number-reference parameter.
        var result = GetParamForNumberRef(b).Sources.Count;
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsDataPersistentForNumberRef(NativeHandle76* b)
    {
        var result = false;
        return result;
    }

    internal static unsafe Belvavia.ErrorStatus ClearParamDataForNumberRef(NativeHandle76* b)
    {
        // Clears the data, then expires without recompute.
        GetParamForNumberRef(b).ClearData();
        GetParamForNumberRef(b).ExpireSolution(false);
        var result = Belvavia.ErrorStatus.eOk;
        return result;
    }

    /// <summary>
    /// Number-reference items are read as plain GH_Number values, exactly as GetNumberAt reads
    /// them, with the same ordered checks and status codes.
    /// </summary>
    internal static unsafe Belvavia.ErrorStatus GetNumberRefAt(NativeHandle76* b, int pathIndex, int valueIndex, GhRxGoo** pValue)
    {
        Belvavia.ErrorStatus result;
        IList branch = null;
        if (pathIndex < 0 || pathIndex >= GetParamForNumberRef(b).VolatileData.PathCount)
            result = Belvavia.ErrorStatus.eOutOfRange;
        else
        {
            branch = GetParamForNumberRef(b).VolatileData.get_Branch(pathIndex);
            if (branch == null)
                result = Belvavia.ErrorStatus.eNullObjectPointer;
            else if (valueIndex < 0 || valueIndex >= branch.Count)
                result = Belvavia.ErrorStatus.eOutOfRange;
            else
            {
                object value = branch[valueIndex];
                GH_Number number = value as GH_Number;
                if (value == null)
                    result = Belvavia.ErrorStatus.eNullObjectPointer;
                else if (number == null)
                    result = Belvavia.ErrorStatus.eWrongObjectType;
                else
                    result = kph(pValue, number);
            }
        }
        return result;
    }

    internal static unsafe int GetBranchCountForNumberRef(NativeHandle76* b, int pathIndex)
    {
        int result;
        // With PathCount 0, every pathIndex returns 0.
        if (pathIndex < 0 || pathIndex >= GetParamForNumberRef(b).VolatileData.PathCount)
            result = 0;
        else
            result = GetParamForNumberRef(b).VolatileData.get_Branch(pathIndex).Count;
        return result;
    }

    internal static unsafe Belvavia.ErrorStatus ValidatePathForNumberRef(NativeHandle76* b, int pathIndex, GhPath* path)
    {
        Belvavia.ErrorStatus result;
        // eOk means pathIndex is usable in GetNumberRefAt and GetBranchCountForNumberRef.
        if (pathIndex < 0 || pathIndex >= GetParamForNumberRef(b).VolatileData.PathCount)
            result = Belvavia.ErrorStatus.eOutOfRange;
        else
            result = Belvavia.ErrorStatus.eOk;
        return result;
    }

    internal static unsafe int GetPathCountForNumberRef(NativeHandle76* b)
    {
        var result = GetParamForNumberRef(b).VolatileData.PathCount;
        return result;
    }

    internal static unsafe TbRxClass* GetNativeTypeForNumberRef(NativeHandle76* b)
    {
        // Same plv descriptor as the number parameter.
        var result = plv();
        return result;
    }

    internal static unsafe IGH_Param GetParamForNumberRef(NativeHandle76* b)
    {
        // Number-reference handles are reinterpreted as NativeHandle41* and resolved through ocp.
        IGH_Param result = ocp((NativeHandle41*)b);
        return result;
    }

    /// <summary>
    /// Sets the mapping on the object resolved by GetParam. Only 0, 1 or 2 is cast to
    /// GH_DataMapping; any other value returns eInvalidInput and leaves the mapping unchanged.
    /// </summary>
    internal static unsafe Belvavia.ErrorStatus SetDataMappingForMapping(NativeHandle79* b, GhRxParam.Mapping mapping)
    {
        Belvavia.ErrorStatus result;
        if ((int)mapping < 0 || (int)mapping > 2)
        {
            result = Belvavia.ErrorStatus.eInvalidInput;
        }
        else
        {
            GetParam(b).DataMapping = (GH_DataMapping)mapping;
            result = Belvavia.ErrorStatus.eOk;
        }
        return result;
    }

    internal static unsafe GhRxParam.Mapping GetDataMappingForMapping(NativeHandle79* b)
    {
        // Inverse of SetDataMappingForMapping's cast, returned without a range check.
        var result = (GhRxParam.Mapping)GetParam(b).DataMapping;
        return result;
    }
}
