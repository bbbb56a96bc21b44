/*
 * Exposes Grasshopper parameters to native callers through static functions that take a raw handle
 * pointer, resolve it to the parameter object with a per-kind accessor such as GetSubDParam, and
 * then answer one query or make one change. The same group of functions repeats for each kind:
 * SubD, Mesh, Brep, Box, Curve and Geometric, then a Generic group that resolves its handle
 * through GetParamForPoint, with a few Base path queries at the start. Value and path queries read
 * the parameter's volatile data tree, while the Persistent counters take a different handle type
 * and read the persistent data tree. Path and item indices are checked against the tree before a
 * branch or item is fetched, and a bad index comes back as an ErrorStatus code or as a count of
 * zero. No fields are kept here, so every call resolves the parameter from its handle again.
 */
using System.Collections;
using System.Runtime.InteropServices;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Belvavia;

internal unsafe partial class Module1
{
    /// <summary>
    /// Only pathIndex is checked, against the volatile tree's path count. For a tree with 4 paths,
    /// indices 0 to 3 return the zero status and 4 or -1 return eOutOfRange.
    /// </summary>
    internal static ErrorStatus ValidateBasePath(NativeBlock03* p, int pathIndex, GhPath* path)
    {
        if (pathIndex < 0 || pathIndex >= GetBaseParam(p).VolatileData.PathCount)
            return ErrorStatus.eOutOfRange;

        return 0;
    }

    /// <summary>
    /// Gives the exclusive upper bound for pathIndex in ValidateBasePath, reading the volatile tree
    /// rather than the persistent tree used by the Persistent counters.
    /// </summary>
    internal static int GetBasePathCount(NativeBlock03* p)
    {
        return GetBaseParam(p).VolatileData.PathCount;
    }

    /// <summary>
    /// The handle is not read, so every Base handle gets the same pointer that GetBaseRxClass
    /// returns.
    /// </summary>
    internal static TbRxClass* GetBasePathClass(NativeBlock03* p)
    {
        return GetBaseRxClass();
    }

    /// <summary>
    /// Reached through a NativeBlock31 handle, not the NativeBlock03 handle of the volatile Base
    /// functions. A pathIndex outside 0..PathCount-1 returns 0, the same as an empty branch, so a
    /// zero result alone does not show whether the index was valid.
    /// </summary>
    internal static int GetBasePersistentBranchCount(NativeBlock31* p, int pathIndex)
    {
        if (pathIndex < 0 || pathIndex >= GetBasePersistentParam(p).PersistentData.PathCount)
            return 0;

        return GetBasePersistentParam(p).PersistentData.get_Branch(pathIndex).Count;
    }

    internal static int GetBasePersistentPathCount(NativeBlock31* p)
    {
        return GetBasePersistentParam(p).PersistentData.PathCount;
    }

    /// <summary>
    /// Only the integer values 0, 1 and 2 are accepted, matching the three GH_DataMapping members
    /// None, Flatten and Graft. A value such as 3 or -1 returns eInvalidInput and leaves the
    /// parameter's mapping unchanged.
    /// </summary>
    internal static ErrorStatus SetSubDMapping(NativeBlock02* p, GhRxParam.Mapping mapping)
    {
        if ((int)mapping < 0 || (int)mapping > 2)
            return ErrorStatus.eInvalidInput;

        // C# enum casts do not validate, so the range check above is what stops an undefined
        // GH_DataMapping value from being stored on the parameter.
        GetSubDParam(p).DataMapping = (GH_DataMapping)mapping;
        return 0;
    }

    /// <summary>
    /// The stored GH_DataMapping is cast back to GhRxParam.Mapping by its integer value, the
    /// reverse of the cast in SetSubDMapping, with no range check on the way out.
    /// </summary>
    internal static GhRxParam.Mapping GetSubDMapping(NativeBlock02* p)
    {
        var mapping = (GhRxParam.Mapping)GetSubDParam(p).DataMapping;
        return mapping;
    }

    /// <summary>
    /// U1 marshalling sends the result to native code as a single byte instead of the default
    /// four-byte BOOL. The value is only a type test: true when the resolved parameter object
    /// implements IRcpAwareObject.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsSubDRcpAware(NativeBlock02* p)
    {
        return GetSubDParam(p) is IRcpAwareObject;
    }

    internal static int GetSubDRecipients(NativeBlock02* p, NativeBlock39* recipients)
    {
        return 0;
    }

    internal static ErrorStatus GetSubDRecipient(NativeBlock02* p, int index, GhRxParam** pRecipient)
    {
        return ErrorStatus.eNotImplementedYet;
    }

    internal static int GetSubDRecipientCount(NativeBlock02* p)
    {
        // This is the length of the parameter's Recipients list, meaning the number of downstream
        // parameters wired to take data from this one.
        return GetSubDParam(p).Recipients.Count;
    }

    internal static int GetSubDSources(NativeBlock02* p, NativeBlock39* sources)
    {
        return 0;
    }

    internal static ErrorStatus GetSubDSource(NativeBlock02* p, int index, GhRxParam** pSource)
    {
        return ErrorStatus.eNotImplementedYet;
    }

    internal static int GetSubDSourceCount(NativeBlock02* p)
    {
        // Counts the parameters listed as Sources of this one. A result of 0 means no parameter is
        // wired into it.
        return GetSubDParam(p).Sources.Count;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsSubDDataLocked(NativeBlock02* p)
    {
        var isLocked = false;
        return isLocked;
    }

    /// <summary>
    /// Proxy Method for <see cref="IGH_Param.ClearData"/>.
    /// </summary>
    internal static ErrorStatus ResetSubDData(NativeBlock02* p)
    {
        // ClearData empties the volatile tree first. ExpireSolution(false) then marks the
        // parameter as expired without asking the document to start a new solution.
        GetSubDParam(p).ClearData();

        // With recompute off, nothing refills the tree until some later solution runs. Until then
        // GetSubDPathCount returns 0, and GetSubDValue rejects every pathIndex with eOutOfRange.
        GetSubDParam(p).ExpireSolution(false);

        return 0;
    }

    /// <summary>
    /// The tree is walked through a fixed chain of checks, each with its own status: path index,
    /// then a null branch, then value index, then a null item, then the item's type. Only an item
    /// that is a GH_SubD gets as far as PtrIfNonNull, and that call's status becomes the result.
    /// </summary>
    internal static ErrorStatus GetSubDValue(NativeBlock02* p, int pathIndex, int valueIndex, GhRxGoo** pValue)
    {
        IList branch = null;
        object ghGoo = null;

        GH_SubD ghSubD = null;
        branch = null;

        // Example: with 2 paths, a pathIndex of 2 or -1 stops here with eOutOfRange before any
        // branch is fetched.
        if (pathIndex < 0 || pathIndex >= GetSubDParam(p).VolatileData.PathCount)
        {
            return ErrorStatus.eOutOfRange;
        }

        // The branch is found by its position among the tree's paths, not by a GH_Path value.
        branch = GetSubDParam(p).VolatileData.get_Branch(pathIndex);
        if (branch is null)
        {
            return ErrorStatus.eNullObjectPointer;
        }

        ghGoo = null;

        // A branch of 5 items accepts valueIndex 0 to 4. An empty branch rejects every index, so
        // it yields eOutOfRange rather than eNullObjectPointer.
        if (valueIndex < 0 || valueIndex >= branch.Count)
        {
            return ErrorStatus.eOutOfRange;
        }

        ghGoo = branch[valueIndex];
        // A tree slot can hold null. It is reported apart from a wrong type, so callers can tell
        // an empty slot from an object of another kind.
        if (ghGoo is null)
        {
            return ErrorStatus.eNullObjectPointer;
        }

        // The as cast yields null for any other goo, for example a GH_Mesh sitting in this tree,
        // and that becomes eWrongObjectType instead of an exception.
        ghSubD = ghGoo as GH_SubD;
        if (ghSubD is null)
        {
            return ErrorStatus.eWrongObjectType;
        }

        // The item is upcast to IGH_Goo, so PtrIfNonNull receives the common goo interface, and
        // how the value reaches pValue is left to that helper.
        return PtrIfNonNull(pValue, ghSubD as IGH_Goo);
    }

    /// <summary>
    /// An invalid pathIndex gives 0 here rather than an error status. Null items are counted too,
    /// so the count can include slots that GetSubDValue rejects with eNullObjectPointer.
    /// </summary>
    internal static int GetSubDValueCount(NativeBlock02* p, int pathIndex)
    {
        if (pathIndex < 0 || pathIndex >= GetSubDParam(p).VolatileData.PathCount)
            return 0;

        return GetSubDParam(p).VolatileData.get_Branch(pathIndex).Count;
    }

    /// <summary>
    /// Performs the same index-only check as ValidateBasePath, against the SubD parameter's
    /// volatile tree.
    /// </summary>
    internal static ErrorStatus ValidateSubDPath(NativeBlock02* p, int pathIndex, GhPath* path)
    {
        if (pathIndex < 0 || pathIndex >= GetSubDParam(p).VolatileData.PathCount)
            return ErrorStatus.eOutOfRange;

        return 0;
    }

    /// <summary>
    /// Gives the exclusive upper bound for pathIndex in GetSubDValue, GetSubDValueCount and
    /// ValidateSubDPath.
    /// </summary>
    internal static int GetSubDPathCount(NativeBlock02* p)
    {
        return GetSubDParam(p).VolatileData.PathCount;
    }

    /// <summary>
    /// Returns the pointer from GetSubDRxClass whatever handle is passed.
    /// </summary>
    internal static TbRxClass* GetSubDPathClass(NativeBlock02* p)
    {
        return GetSubDRxClass();
    }

    /// <summary>
    /// Takes a NativeBlock30 handle, separate from the NativeBlock02 handle of the volatile SubD
    /// functions. Out-of-range paths count as 0.
    /// </summary>
    internal static int GetSubDPersistentBranchCount(NativeBlock30* p, int pathIndex)
    {
        if (pathIndex < 0 || pathIndex >= GetSubDPersistentParam(p).PersistentData.PathCount)
            return 0;

        return GetSubDPersistentParam(p).PersistentData.get_Branch(pathIndex).Count;
    }

    internal static int GetSubDPersistentPathCount(NativeBlock30* p)
    {
        return GetSubDPersistentParam(p).PersistentData.PathCount;
    }

    /// <summary>
    /// Applies the same 0..2 gate as the SubD setter, to the parameter reached through a
    /// NativeHandle75.
    /// </summary>
    internal static ErrorStatus SetMeshMapping(NativeHandle75* p, GhRxParam.Mapping mapping)
    {
        if ((int)mapping < 0 || (int)mapping > 2)
            return ErrorStatus.eInvalidInput;

        GetMeshParam(p).DataMapping = (GH_DataMapping)mapping;
        return 0;
    }

    internal static GhRxParam.Mapping GetMeshMapping(NativeHandle75* p)
    {
        var mapping = (GhRxParam.Mapping)GetMeshParam(p).DataMapping;
        return mapping;
    }

    /// <summary>
    /// Returns true only when the Mesh parameter object implements IRcpAwareObject, marshalled as a
    /// one-byte bool.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsMeshRcpAware(NativeHandle75* p)
    {
        return GetMeshParam(p) is IRcpAwareObject;
    }

    internal static int GetMeshRecipients(NativeHandle75* p, NativeBlock39* recipients)
    {
        return 0;
    }

    internal static ErrorStatus GetMeshRecipient(NativeHandle75* p, int index, GhRxParam** pRecipient)
    {
        return ErrorStatus.eNotImplementedYet;
    }

    internal static int GetMeshRecipientCount(NativeHandle75* p)
    {
        // Counts wired recipients. ClearData in ResetMeshData drops data, not wires, so a reset
        // does not change this count.
        return GetMeshParam(p).Recipients.Count;
    }

    internal static int GetMeshSources(NativeHandle75* p, NativeBlock39* sources)
    {
        return 0;
    }

    internal static ErrorStatus GetMeshSource(NativeHandle75* p, int index, GhRxParam** pSource)
    {
        return ErrorStatus.eNotImplementedYet;
    }

    internal static int GetMeshSourceCount(NativeHandle75* p)
    {
        return GetMeshParam(p).Sources.Count;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsMeshDataLocked(NativeHandle75* p)
    {
        var isLocked = false;
        return isLocked;
    }

    /// <summary>
    /// Proxy Method for <see cref="IGH_Param.ClearData"/>.
    /// </summary>
    internal static ErrorStatus ResetMeshData(NativeHandle75* p)
    {
        // This is the same two-step reset as ResetSubDData: drop the volatile data, then expire
        // with recompute off.
        GetMeshParam(p).ClearData();

        GetMeshParam(p).ExpireSolution(false);

        return 0;
    }

    /// <summary>
    /// Runs the same check chain as GetSubDValue. Only the final type test differs, and here it
    /// accepts GH_Mesh.
    /// </summary>
    internal static ErrorStatus GetMeshValue(NativeHandle75* p, int pathIndex, int valueIndex, GhRxGoo** pValue)
    {
        IList branch = null;
        object ghGoo = null;

        GH_Mesh ghMesh = null;
        branch = null;

        if (pathIndex < 0 || pathIndex >= GetMeshParam(p).VolatileData.PathCount)
        {
            return ErrorStatus.eOutOfRange;
        }

        branch = GetMeshParam(p).VolatileData.get_Branch(pathIndex);
        if (branch is null)
        {
            return ErrorStatus.eNullObjectPointer;
        }

        ghGoo = null;

        // The value index can only be checked after the branch is known to exist, because its
        // bound is that branch's Count.
        if (valueIndex < 0 || valueIndex >= branch.Count)
        {
            return ErrorStatus.eOutOfRange;
        }

        ghGoo = branch[valueIndex];
        if (ghGoo is null)
        {
            return ErrorStatus.eNullObjectPointer;
        }

        // A GH_Curve or any other non-mesh goo stored in this tree yields eWrongObjectType.
        ghMesh = ghGoo as GH_Mesh;
        if (ghMesh is null)
        {
            return ErrorStatus.eWrongObjectType;
        }

        return PtrIfNonNull(pValue, ghMesh as IGH_Goo);
    }

    /// <summary>
    /// Counts every slot in the branch, including null ones.
    /// </summary>
    internal static int GetMeshValueCount(NativeHandle75* p, int pathIndex)
    {
        if (pathIndex < 0 || pathIndex >= GetMeshParam(p).VolatileData.PathCount)
            return 0;

        return GetMeshParam(p).VolatileData.get_Branch(pathIndex).Count;
    }

    /// <summary>
    /// Checks only the index, against the Mesh parameter's volatile tree.
    /// </summary>
    internal static ErrorStatus ValidateMeshPath(NativeHandle75* p, int pathIndex, GhPath* path)
    {
        if (pathIndex < 0 || pathIndex >= GetMeshParam(p).VolatileData.PathCount)
            return ErrorStatus.eOutOfRange;

        return 0;
    }

    internal static int GetMeshPathCount(NativeHandle75* p)
    {
        return GetMeshParam(p).VolatileData.PathCount;
    }

    internal static TbRxClass* GetMeshPathClass(NativeHandle75* p)
    {
        return GetMeshRxClass();
    }

    /// <summary>
    /// This is the persistent-tree counterpart, reached through a NativeBlock25 handle rather than
    /// NativeHandle75.
    /// </summary>
    internal static int GetMeshPersistentBranchCount(NativeBlock25* p, int pathIndex)
    {
        if (pathIndex < 0 || pathIndex >= GetMeshPersistentParam(p).PersistentData.PathCount)
            return 0;

        return GetMeshPersistentParam(p).PersistentData.get_Branch(pathIndex).Count;
    }

    internal static int GetMeshPersistentPathCount(NativeBlock25* p)
    {
        return GetMeshPersistentParam(p).PersistentData.PathCount;
    }

    /// <summary>
    /// Out-of-range values are refused before any write, so a failed call never changes the Brep
    /// parameter's mapping.
    /// </summary>
    internal static ErrorStatus SetBrepMapping(NativeHandle66* p, GhRxParam.Mapping mapping)
    {
        if ((int)mapping < 0 || (int)mapping > 2)
            return ErrorStatus.eInvalidInput;

        GetBrepParam(p).DataMapping = (GH_DataMapping)mapping;
        return 0;
    }

    internal static GhRxParam.Mapping GetBrepMapping(NativeHandle66* p)
    {
        var mapping = (GhRxParam.Mapping)GetBrepParam(p).DataMapping;
        return mapping;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsBrepRcpAware(NativeHandle66* p)
    {
        // The answer depends only on the runtime type of the object GetBrepParam returns.
        return GetBrepParam(p) is IRcpAwareObject;
    }

    internal static int GetBrepRecipients(NativeHandle66* p, NativeBlock39* recipients)
    {
        return 0;
    }

    internal static ErrorStatus GetBrepRecipient(NativeHandle66* p, int index, GhRxParam** pRecipient)
    {
        return ErrorStatus.eNotImplementedYet;
    }

    internal static int GetBrepRecipientCount(NativeHandle66* p)
    {
        // Downstream and upstream wires are counted separately. A Brep parameter feeding two
        // inputs reports 2 here, however many sources it has.
        return GetBrepParam(p).Recipients.Count;
    }

    internal static int GetBrepSources(NativeHandle66* p, NativeBlock39* sources)
    {
        return 0;
    }

    internal static ErrorStatus GetBrepSource(NativeHandle66* p, int index, GhRxParam** pSource)
    {
        return ErrorStatus.eNotImplementedYet;
    }

    internal static int GetBrepSourceCount(NativeHandle66* p)
    {
        return GetBrepParam(p).Sources.Count;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsBrepDataLocked(NativeHandle66* p)
    {
        var isLocked = false;
        return isLocked;
    }

    /// <summary>
    /// Proxy Method for <see cref="IGH_Param.ClearData"/>.
    /// </summary>
    internal static ErrorStatus ResetBrepData(NativeHandle66* p)
    {
        // After this call GetBrepPathCount reflects the cleared tree until a solution runs.
        GetBrepParam(p).ClearData();

        GetBrepParam(p).ExpireSolution(false);

        return 0;
    }

    /// <summary>
    /// Accepts only GH_Brep items. Any other goo type in the tree returns eWrongObjectType.
    /// </summary>
    internal static ErrorStatus GetBrepValue(NativeHandle66* p, int pathIndex, int valueIndex, GhRxGoo** pValue)
    {
        IList branch = null;
        object ghGoo = null;

        GH_Brep ghBrep = null;
        branch = null;

        if (pathIndex < 0 || pathIndex >= GetBrepParam(p).VolatileData.PathCount)
        {
            return ErrorStatus.eOutOfRange;
        }

        branch = GetBrepParam(p).VolatileData.get_Branch(pathIndex);
        if (branch is null)
        {
            return ErrorStatus.eNullObjectPointer;
        }

        ghGoo = null;

        if (valueIndex < 0 || valueIndex >= branch.Count)
        {
            return ErrorStatus.eOutOfRange;
        }

        // The branch is an untyped IList, so the item arrives as object, and its type is known
        // only after the cast below.
        ghGoo = branch[valueIndex];
        if (ghGoo is null)
        {
            return ErrorStatus.eNullObjectPointer;
        }

        ghBrep = ghGoo as GH_Brep;
        if (ghBrep is null)
        {
            return ErrorStatus.eWrongObjectType;
        }

        return PtrIfNonNull(pValue, ghBrep as IGH_Goo);
    }

    internal static int GetBrepValueCount(NativeHandle66* p, int pathIndex)
    {
        if (pathIndex < 0 || pathIndex >= GetBrepParam(p).VolatileData.PathCount)
            return 0;

        // Null items count here but are refused by GetBrepValue.
        return GetBrepParam(p).VolatileData.get_Branch(pathIndex).Count;
    }

    internal static ErrorStatus ValidateBrepPath(NativeHandle66* p, int pathIndex, GhPath* path)
    {
        if (pathIndex < 0 || pathIndex >= GetBrepParam(p).VolatileData.PathCount)
            return ErrorStatus.eOutOfRange;

        return 0;
    }

    internal static int GetBrepPathCount(NativeHandle66* p)
    {
        return GetBrepParam(p).VolatileData.PathCount;
    }

    internal static TbRxClass* GetBrepPathClass(NativeHandle66* p)
    {
        return GetBrepRxClass();
    }

    /// <summary>
    /// The persistent Brep tree is reached through NativeBlock19. An out-of-range path and an empty
    /// branch both give 0.
    /// </summary>
    internal static int GetBrepPersistentBranchCount(NativeBlock19* p, int pathIndex)
    {
        if (pathIndex < 0 || pathIndex >= GetBrepPersistentParam(p).PersistentData.PathCount)
            return 0;

        return GetBrepPersistentParam(p).PersistentData.get_Branch(pathIndex).Count;
    }

    internal static int GetBrepPersistentPathCount(NativeBlock19* p)
    {
        return GetBrepPersistentParam(p).PersistentData.PathCount;
    }

    /// <summary>
    /// Validates with the same 0..2 gate before writing to the Box parameter's DataMapping.
    /// </summary>
    internal static ErrorStatus SetBoxMapping(NativeHandle65* p, GhRxParam.Mapping mapping)
    {
        if ((int)mapping < 0 || (int)mapping > 2)
            return ErrorStatus.eInvalidInput;

        GetBoxParam(p).DataMapping = (GH_DataMapping)mapping;
        return 0;
    }

    internal static GhRxParam.Mapping GetBoxMapping(NativeHandle65* p)
    {
        var mapping = (GhRxParam.Mapping)GetBoxParam(p).DataMapping;
        return mapping;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsBoxRcpAware(NativeHandle65* p)
    {
        // Returns true only when the Box parameter object implements IRcpAwareObject.
        return GetBoxParam(p) is IRcpAwareObject;
    }

    internal static int GetBoxRecipients(NativeHandle65* p, NativeBlock39* recipients)
    {
        return 0;
    }

    internal static ErrorStatus GetBoxRecipient(NativeHandle65* p, int index, GhRxParam** pRecipient)
    {
        return ErrorStatus.eNotImplementedYet;
    }

    internal static int GetBoxRecipientCount(NativeHandle65* p)
    {
        return GetBoxParam(p).Recipients.Count;
    }

    internal static int GetBoxSources(NativeHandle65* p, NativeBlock39* sources)
    {
        return 0;
    }

    internal static ErrorStatus GetBoxSource(NativeHandle65* p, int index, GhRxParam** pSource)
    {
        return ErrorStatus.eNotImplementedYet;
    }

    internal static int GetBoxSourceCount(NativeHandle65* p)
    {
        return GetBoxParam(p).Sources.Count;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsBoxDataLocked(NativeHandle65* p)
    {
        var isLocked = false;
        return isLocked;
    }

    /// <summary>
    /// Proxy Method for <see cref="IGH_Param.ClearData"/>.
    /// </summary>
    internal static ErrorStatus ResetBoxData(NativeHandle65* p)
    {
        // This uses the same clear-then-expire order as the other Reset functions, with no new
        // solution requested.
        GetBoxParam(p).ClearData();

        GetBoxParam(p).ExpireSolution(false);

        return 0;
    }

    /// <summary>
    /// This is the Box variant of the value chain, and its final type test accepts only GH_Box.
    /// </summary>
    internal static ErrorStatus GetBoxValue(NativeHandle65* p, int pathIndex, int valueIndex, GhRxGoo** pValue)
    {
        IList branch = null;
        object ghGoo = null;

        GH_Box ghBox = null;
        branch = null;

        // Example: PathCount 1 lets only pathIndex 0 through, and the value check then runs
        // against that single branch.
        if (pathIndex < 0 || pathIndex >= GetBoxParam(p).VolatileData.PathCount)
        {
            return ErrorStatus.eOutOfRange;
        }

        branch = GetBoxParam(p).VolatileData.get_Branch(pathIndex);
        if (branch is null)
        {
            return ErrorStatus.eNullObjectPointer;
        }

        ghGoo = null;

        if (valueIndex < 0 || valueIndex >= branch.Count)
        {
            return ErrorStatus.eOutOfRange;
        }

        // A non-null item is still not guaranteed to be a box; the cast below decides that.
        ghGoo = branch[valueIndex];
        if (ghGoo is null)
        {
            return ErrorStatus.eNullObjectPointer;
        }

        ghBox = ghGoo as GH_Box;
        if (ghBox is null)
        {
            return ErrorStatus.eWrongObjectType;
        }

        return PtrIfNonNull(pValue, ghBox as IGH_Goo);
    }

    internal static int GetBoxValueCount(NativeHandle65* p, int pathIndex)
    {
        // An invalid path gives 0, the same as an empty branch.
        if (pathIndex < 0 || pathIndex >= GetBoxParam(p).VolatileData.PathCount)
            return 0;

        return GetBoxParam(p).VolatileData.get_Branch(pathIndex).Count;
    }

    internal static ErrorStatus ValidateBoxPath(NativeHandle65* p, int pathIndex, GhPath* path)
    {
        if (pathIndex < 0 || pathIndex >= GetBoxParam(p).VolatileData.PathCount)
            return ErrorStatus.eOutOfRange;

        return 0;
    }

    internal static int GetBoxPathCount(NativeHandle65* p)
    {
        return GetBoxParam(p).VolatileData.PathCount;
    }

    internal static TbRxClass* GetBoxPathClass(NativeHandle65* p)
    {
        return GetBoxRxClass();
    }

    /// <summary>
    /// Reached through NativeBlock18 and the persistent tree, not the NativeHandle65 used above.
    /// </summary>
    internal static int GetBoxPersistentBranchCount(NativeBlock18* p, int pathIndex)
    {
        if (pathIndex < 0 || pathIndex >= GetBoxPersistentParam(p).PersistentData.PathCount)
            return 0;

        return GetBoxPersistentParam(p).PersistentData.get_Branch(pathIndex).Count;
    }

    internal static int GetBoxPersistentPathCount(NativeBlock18* p)
    {
        return GetBoxPersistentParam(p).PersistentData.PathCount;
    }

    /// <summary>
    /// Performs the same integer range test as the other setters, here for the Curve parameter.
    /// </summary>
    internal static ErrorStatus SetCurveMapping(NativeHandle67* p, GhRxParam.Mapping mapping)
    {
        if ((int)mapping < 0 || (int)mapping > 2)
            return ErrorStatus.eInvalidInput;

        GetCurveParam(p).DataMapping = (GH_DataMapping)mapping;
        return 0;
    }

    internal static GhRxParam.Mapping GetCurveMapping(NativeHandle67* p)
    {
        var mapping = (GhRxParam.Mapping)GetCurveParam(p).DataMapping;
        return mapping;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsCurveRcpAware(NativeHandle67* p)
    {
        // Returns true only when the Curve parameter object implements IRcpAwareObject.
        return GetCurveParam(p) is IRcpAwareObject;
    }

    internal static int GetCurveRecipients(NativeHandle67* p, NativeBlock39* recipients)
    {
        return 0;
    }

    internal static ErrorStatus GetCurveRecipient(NativeHandle67* p, int index, GhRxParam** pRecipient)
    {
        return ErrorStatus.eNotImplementedYet;
    }

    internal static int GetCurveRecipientCount(NativeHandle67* p)
    {
        return GetCurveParam(p).Recipients.Count;
    }

    internal static int GetCurveSources(NativeHandle67* p, NativeBlock39* sources)
    {
        return 0;
    }

    internal static ErrorStatus GetCurveSource(NativeHandle67* p, int index, GhRxParam** pSource)
    {
        return ErrorStatus.eNotImplementedYet;
    }

    internal static int GetCurveSourceCount(NativeHandle67* p)
    {
        return GetCurveParam(p).Sources.Count;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsCurveDataLocked(NativeHandle67* p)
    {
        var isLocked = false;
        return isLocked;
    }

    /// <summary>
    /// Proxy Method for <see cref="IGH_Param.ClearData"/>.
    /// </summary>
    internal static ErrorStatus ResetCurveData(NativeHandle67* p)
    {
        // Volatile data is cleared and the Curve parameter expired, with recompute off.
        GetCurveParam(p).ClearData();

        GetCurveParam(p).ExpireSolution(false);

        return 0;
    }

    /// <summary>
    /// This is the Curve variant of the value chain; only items that are GH_Curve pass the last
    /// check.
    /// </summary>
    internal static ErrorStatus GetCurveValue(NativeHandle67* p, int pathIndex, int valueIndex, GhRxGoo** pValue)
    {
        IList branch = null;
        object ghGoo = null;

        GH_Curve ghCurve = null;
        branch = null;

        if (pathIndex < 0 || pathIndex >= GetCurveParam(p).VolatileData.PathCount)
        {
            return ErrorStatus.eOutOfRange;
        }

        // A null branch is reported as eNullObjectPointer before valueIndex is considered.
        branch = GetCurveParam(p).VolatileData.get_Branch(pathIndex);
        if (branch is null)
        {
            return ErrorStatus.eNullObjectPointer;
        }

        ghGoo = null;

        if (valueIndex < 0 || valueIndex >= branch.Count)
        {
            return ErrorStatus.eOutOfRange;
        }

        ghGoo = branch[valueIndex];
        if (ghGoo is null)
        {
            return ErrorStatus.eNullObjectPointer;
        }

        // Goo of any other type, for example a GH_Brep, produces eWrongObjectType here.
        ghCurve = ghGoo as GH_Curve;
        if (ghCurve is null)
        {
            return ErrorStatus.eWrongObjectType;
        }

        return PtrIfNonNull(pValue, ghCurve as IGH_Goo);
    }

    internal static int GetCurveValueCount(NativeHandle67* p, int pathIndex)
    {
        // The path bound is checked first, so a bad pathIndex yields 0 instead of a failed branch
        // lookup.
        if (pathIndex < 0 || pathIndex >= GetCurveParam(p).VolatileData.PathCount)
            return 0;

        return GetCurveParam(p).VolatileData.get_Branch(pathIndex).Count;
    }

    internal static ErrorStatus ValidateCurvePath(NativeHandle67* p, int pathIndex, GhPath* path)
    {
        if (pathIndex < 0 || pathIndex >= GetCurveParam(p).VolatileData.PathCount)
            return ErrorStatus.eOutOfRange;

        return 0;
    }

    internal static int GetCurvePathCount(NativeHandle67* p)
    {
        return GetCurveParam(p).VolatileData.PathCount;
    }

    internal static TbRxClass* GetCurvePathClass(NativeHandle67* p)
    {
        return GetCurveRxClass();
    }

    /// <summary>
    /// Reached through NativeBlock20 and the persistent tree. An out-of-range pathIndex returns 0.
    /// </summary>
    internal static int GetCurvePersistentBranchCount(NativeBlock20* p, int pathIndex)
    {
        if (pathIndex < 0 || pathIndex >= GetCurvePersistentParam(p).PersistentData.PathCount)
            return 0;

        return GetCurvePersistentParam(p).PersistentData.get_Branch(pathIndex).Count;
    }

    internal static int GetCurvePersistentPathCount(NativeBlock20* p)
    {
        return GetCurvePersistentParam(p).PersistentData.PathCount;
    }

    /// <summary>
    /// Accepts the same three mapping values, applied to the parameter that GetGeometricParam
    /// resolves.
    /// </summary>
    internal static ErrorStatus SetGeometricMapping(NativeHandle69* p, GhRxParam.Mapping mapping)
    {
        if ((int)mapping < 0 || (int)mapping > 2)
            return ErrorStatus.eInvalidInput;

        GetGeometricParam(p).DataMapping = (GH_DataMapping)mapping;
        return 0;
    }

    internal static GhRxParam.Mapping GetGeometricMapping(NativeHandle69* p)
    {
        var mapping = (GhRxParam.Mapping)GetGeometricParam(p).DataMapping;
        return mapping;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsGeometricRcpAware(NativeHandle69* p)
    {
        // Returns true only when the Geometric parameter object implements IRcpAwareObject.
        return GetGeometricParam(p) is IRcpAwareObject;
    }

    internal static int GetGeometricRecipients(NativeHandle69* p, NativeBlock39* recipients)
    {
        return 0;
    }

    internal static ErrorStatus GetGeometricRecipient(NativeHandle69* p, int index, GhRxParam** pRecipient)
    {
        return ErrorStatus.eNotImplementedYet;
    }

    internal static int GetGeometricRecipientCount(NativeHandle69* p)
    {
        return GetGeometricParam(p).Recipients.Count;
    }

    internal static int GetGeometricSources(NativeHandle69* p, NativeBlock39* sources)
    {
        return 0;
    }

    internal static ErrorStatus GetGeometricSource(NativeHandle69* p, int index, GhRxParam** pSource)
    {
        return ErrorStatus.eNotImplementedYet;
    }

    internal static int GetGeometricSourceCount(NativeHandle69* p)
    {
        return GetGeometricParam(p).Sources.Count;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsGeometricDataLocked(NativeHandle69* p)
    {
        var isLocked = false;
        return isLocked;
    }

    /// <summary>
    /// Proxy Method for <see cref="IGH_Param.ClearData"/>.
    /// </summary>
    internal static ErrorStatus ResetGeometricData(NativeHandle69* p)
    {
        // The same two-step reset as the other kinds: clear first, then expire without
        // recomputing.
        GetGeometricParam(p).ClearData();

        GetGeometricParam(p).ExpireSolution(false);

        return 0;
    }

    /// <summary>
    /// Unlike the other value getters, the last test here is an interface check. Any goo
    /// implementing IGH_GeometricGoo passes, so GH_Mesh, GH_Brep, GH_Curve and GH_Box items are all
    /// returned, while non-geometric goo such as a GH_Number gives eWrongObjectType.
    /// </summary>
    internal static ErrorStatus GetGeometricValue(NativeHandle69* p, int pathIndex, int valueIndex, GhRxGoo** pValue)
    {
        IList branch = null;
        object ghGoo = null;

        IGH_GeometricGoo ghIGH_GeometricGoo = null;
        branch = null;

        if (pathIndex < 0 || pathIndex >= GetGeometricParam(p).VolatileData.PathCount)
        {
            return ErrorStatus.eOutOfRange;
        }

        branch = GetGeometricParam(p).VolatileData.get_Branch(pathIndex);
        if (branch is null)
        {
            return ErrorStatus.eNullObjectPointer;
        }

        ghGoo = null;

        if (valueIndex < 0 || valueIndex >= branch.Count)
        {
            return ErrorStatus.eOutOfRange;
        }

        ghGoo = branch[valueIndex];
        if (ghGoo is null)
        {
            return ErrorStatus.eNullObjectPointer;
        }

        // The cast is to the interface, not a concrete goo class.
        ghIGH_GeometricGoo = ghGoo as IGH_GeometricGoo;
        if (ghIGH_GeometricGoo is null)
        {
            return ErrorStatus.eWrongObjectType;
        }

        // IGH_GeometricGoo derives from IGH_Goo, so this upcast cannot yield null once the check
        // above has passed.
        return PtrIfNonNull(pValue, ghIGH_GeometricGoo as IGH_Goo);
    }

    internal static int GetGeometricValueCount(NativeHandle69* p, int pathIndex)
    {
        if (pathIndex < 0 || pathIndex >= GetGeometricParam(p).VolatileData.PathCount)
            return 0;

        // Counts every slot of the branch, including items that GetGeometricValue rejects as null
        // or non-geometric.
        return GetGeometricParam(p).VolatileData.get_Branch(pathIndex).Count;
    }

    internal static ErrorStatus ValidateGeometricPath(NativeHandle69* p, int pathIndex, GhPath* path)
    {
        if (pathIndex < 0 || pathIndex >= GetGeometricParam(p).VolatileData.PathCount)
            return ErrorStatus.eOutOfRange;

        return 0;
    }

    internal static int GetGeometricPathCount(NativeHandle69* p)
    {
        return GetGeometricParam(p).VolatileData.PathCount;
    }

    internal static TbRxClass* GetGeometricPathClass(NativeHandle69* p)
    {
        return GetGeometricRxClass();
    }

    /// <summary>
    /// Reached through NativeBlock22 and the persistent tree, with 0 for any out-of-range path.
    /// </summary>
    internal static int GetGeometricPersistentBranchCount(NativeBlock22* p, int pathIndex)
    {
        if (pathIndex < 0 || pathIndex >= GetGeometricPersistentParam(p).PersistentData.PathCount)
            return 0;

        return GetGeometricPersistentParam(p).PersistentData.get_Branch(pathIndex).Count;
    }

    internal static int GetGeometricPersistentPathCount(NativeBlock22* p)
    {
        return GetGeometricPersistentParam(p).PersistentData.PathCount;
    }

    /// <summary>
    /// The Generic functions take a NativeHandle81 and resolve it through GetParamForPoint, and
    /// apply the same 0..2 mapping gate.
    /// </summary>
    internal static ErrorStatus SetGenericMapping(NativeHandle81* p, GhRxParam.Mapping mapping)
    {
        if ((int)mapping < 0 || (int)mapping > 2)
            return ErrorStatus.eInvalidInput;

        GetParamForPoint(p).DataMapping = (GH_DataMapping)mapping;
        return 0;
    }

    internal static GhRxParam.Mapping GetGenericMapping(NativeHandle81* p)
    {
        // The parameter's DataMapping is cast back by its integer value, as in the other getters.
        var mapping = (GhRxParam.Mapping)GetParamForPoint(p).DataMapping;
        return mapping;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsGenericRcpAware(NativeHandle81* p)
    {
        // Returns true only when the object from GetParamForPoint implements IRcpAwareObject.
        return GetParamForPoint(p) is IRcpAwareObject;
    }

    internal static int GetGenericRecipients(NativeHandle81* p, NativeBlock39* recipients)
    {
        return 0;
    }

    internal static ErrorStatus GetGenericRecipient(NativeHandle81* p, int index, GhRxParam** pRecipient)
    {
        return ErrorStatus.eNotImplementedYet;
    }

    internal static int GetGenericRecipientCount(NativeHandle81* p)
    {
        // Counts the recipients of the parameter resolved by GetParamForPoint.
        return GetParamForPoint(p).Recipients.Count;
    }

    internal static int GetGenericSources(NativeHandle81* p, NativeBlock39* sources)
    {
        return 0;
    }

    internal static ErrorStatus GetGenericSource(NativeHandle81* p, int index, GhRxParam** pSource)
    {
        return ErrorStatus.eNotImplementedYet;
    }

    internal static int GetGenericSourceCount(NativeHandle81* p)
    {
        // Counts the Sources of the same GetParamForPoint parameter. A result of 0 means nothing
        // is wired into it.
        return GetParamForPoint(p).Sources.Count;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsGenericDataLocked(NativeHandle81* p)
    {
        var isLocked = false;
        return isLocked;
    }
}
