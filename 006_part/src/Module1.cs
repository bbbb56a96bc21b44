/*
 * Bridges native callers to the AccuRender plant library and holds the runtime bookkeeping for a
 * mixed native/managed module. Each query function reads a plant file into a fresh Scene and takes
 * the first entry of PlantDefs. It then generates geometry for bounds, walks the branch-definition
 * tree for seasonal flags, or extracts the thumbnail. The laarsdk helpers recurse over
 * BranchDefBase child/sib chains or PlantDrawNode child/next chains to measure, thin or simplify a
 * plant. Managed objects reach native code through slots holding GCHandle values, which must be
 * allocated before they are set or read and freed once. Module load and unload share a count in bg
 * that LoadModule raises and DomainUnload or Cleanup lower, a stage message kept in the
 * LanguageSupport string slot, and a reference-counted lock reached through fb().
 */
using System;

internal partial class Module1 {
    /// <summary>
    /// FixedAddressValueType keeps each of these statics at one address for the life of the app
    /// domain, so native code may hold raw pointers to them. The four Progress.State fields are set
    /// back to their default value only by the Reset methods further down.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static b.Progress.State nativeInitState;

    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static bool defaultDomainFlag;

    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static b.Progress.State perProcessInitState;

    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static b.Progress.State vtablesInitState;

    /// <summary>
    /// Once-only latch for DomainUnload. Interlocked.Exchange sets it to 1, and only the caller
    /// that found 0 goes on to run the exit callbacks. ResetUninitializedFlag clears it again.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static int uninitializedFlag;

    /// <summary>
    /// DomainUnload does nothing while this is 0. ResetInitializedFlag puts it back to 0.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static int initializedFlag;

    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static b.Progress.State perAppDomainInitState;

    /// <summary>
    /// Capacity of the per-domain exit list, in entries. _initatexit_app_domain sets it to 32 to
    /// match a 256-byte block.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static ulong __exit_list_size_app_domain;

    /// <summary>
    /// Begin and end of the per-domain exit list, stored in EncodePointer form.
    /// _initatexit_app_domain leaves them equal, which is the empty state.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitbegin_app_domain;

    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitend_app_domain;

    /// <summary>
    /// Counts EnsureLock/AddLockReference calls not yet matched by ReleaseLockReference. fc() is
    /// called when a release brings it to 0.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static int lockRefCount;

    /// <summary>
    /// Raw GCHandle value for the lock. When it is null, GetLockHandle returns null. SetLockObject
    /// clears it before calling fa.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static unsafe void* lockHandle;

    /// <summary>
    /// EncodePointer and DecodePointer from KERNEL32 transform a pointer value reversibly within
    /// the process. The exit-list setup methods store their block address only in encoded form, so
    /// a reader has to decode it before dereferencing.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Security.SecurityCritical]
    public static extern unsafe void* DecodePointer(void* Ptr);

    /// <summary>
    /// _encoded_null from the C runtime returns the encoded form of a null pointer.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("MSVCR100.dll", EntryPoint = "_encoded_null", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Security.SecurityCritical]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    public static extern unsafe void* _encoded_null();

    [System.Runtime.InteropServices.DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
    [System.Security.SecurityCritical]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* EncodePointer(void* Ptr);

    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static unsafe extern int PathRemoveFileSpecW(char* p0);

    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static unsafe extern uint GetModuleFileNameW(HINSTANCE__* p0, char* p1, uint p2);

    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static unsafe extern HINSTANCE__* GetModuleHandleW(char* p0);

    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static unsafe extern void* @new(ulong p0);

    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static unsafe extern void delete(void* p0);

    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    internal static unsafe extern void* _getFiberPtrId();

    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern void _amsg_exit(int p0);

    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    internal static extern void __security_init_cookie();

    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern void Sleep(uint p0);

    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static extern void _cexit();

    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.InteropServices.DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    internal static unsafe extern int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

    /// <summary>
    /// Adds bv to the current domain's AssemblyResolve event. Every call adds it again, so two
    /// calls make it run twice for each failed resolve.
    /// </summary>
    internal static void RegisterAssemblyResolve() {
        System.AppDomain.CurrentDomain.AssemblyResolve += new System.ResolveEventHandler(Module1.bv);
    }

    /// <summary>
    /// Relies on a SnapShotDef starting with a handle slot laid out the way FreeBranchDefHandle
    /// reads it. That handle is freed and the slot zeroed.
    /// </summary>
    internal static unsafe void ReleaseSnapShotDef(SnapShotDef* snapShot) {
        FreeBranchDefHandle((Module1.e*)snapShot);
    }

    /// <summary>
    /// Reads the file with every WhatBits flag bit below the sign bit set, and returns a new GDI
    /// bitmap for the scene thumbnail. Returns null when the file has no plant definitions or no
    /// thumbnail. The bitmap created by GetHbitmap belongs to the caller, who must release it with
    /// DeleteObject.
    /// </summary>
    internal static unsafe HBITMAP__* GetThumbnail(char* fileName) {
        AccuRender.Scene scene = new AccuRender.Scene();
        var path = new string(fileName);
        scene.Read(path, (AccuRender.WhatBits)int.MaxValue);
        if (scene.PlantDefs.Count > 0 && scene.Thumbnail != null) {
            var bitmap = scene.Thumbnail.GetHbitmap();
            return (HBITMAP__*)bitmap.ToInt32();
        }
        return null;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool GetBoundingBox(char* fileName, double* minX, double* minY, double* minZ, double* maxX, double* maxY, double* maxZ) {
        int pointIndex;
        AccuRender.Mesh mesh;
        int meshIndex;
        AccuRender.PlantDrawGeometry geometry;
        AccuRender.Scene scene = new AccuRender.Scene();
        bool found;
        AccuRender.Plant plant;
        AccuRender.PlantDef plantDef;
        var path = new string(fileName);
        scene.Read(path, (AccuRender.WhatBits)int.MaxValue);
        if (scene.PlantDefs.Count == 0) {
            return false;
        }
        AccuRender.Vec3 newMaxZ;
        AccuRender.Vec3 checkMaxZ;
        AccuRender.Vec3 newMaxY;
        AccuRender.Vec3 checkMaxY;
        AccuRender.Vec3 newMaxX;
        AccuRender.Vec3 checkMaxX;
        AccuRender.Vec3 newMinZ;
        AccuRender.Vec3 checkMinZ;
        AccuRender.Vec3 newMinY;
        AccuRender.Vec3 checkMinY;
        AccuRender.Vec3 newMinX;
        AccuRender.Vec3 checkMinX;
        AccuRender.Vec3 firstMaxZ;
        AccuRender.Vec3 firstMaxY;
        AccuRender.Vec3 firstMaxX;
        AccuRender.Vec3 firstMinZ;
        AccuRender.Vec3 firstMinY;
        AccuRender.Vec3 firstMinX;
        // ElementAt(0) enumerates the dictionary and takes its first pair, so when a file holds
        // several definitions only the first in enumeration order counts.
        System.Collections.Generic.KeyValuePair<string, AccuRender.PlantDef> firstEntry = System.Linq.Enumerable.ElementAt(scene.PlantDefs, 0);
        plantDef = firstEntry.Value;
        if ((object)plantDef == null) {
            return false;
        }
        plant = new AccuRender.Plant(scene);
        plant.DefName = plantDef.name;
        geometry = plant.Generate(0f);
        if ((object)geometry == null) {
            return false;
        }
        // found switches the loop from seeding to comparing. The first point of any mesh sets all
        // six outputs, and later points can only widen them. Example: points (1,5,2) then (3,0,2)
        // give min (1,0,2) and max (3,5,2).
        found = false;
        meshIndex = 0;
        // Each do/while is guarded by a count check, so an empty mesh list or an empty point list
        // is skipped instead of indexed.
        if (0 < geometry.meshes.Count) {
            do {
                mesh = geometry.meshes[meshIndex];
                pointIndex = 0;
                if (0 < mesh.m_Points.Count) {
                    do {
                        if (!found) {
                            firstMinX = mesh.m_Points[pointIndex];
                            *minX = firstMinX.x;
                            firstMinY = mesh.m_Points[pointIndex];
                            *minY = firstMinY.y;
                            firstMinZ = mesh.m_Points[pointIndex];
                            *minZ = firstMinZ.z;
                            firstMaxX = mesh.m_Points[pointIndex];
                            *maxX = firstMaxX.x;
                            firstMaxY = mesh.m_Points[pointIndex];
                            *maxY = firstMaxY.y;
                            firstMaxZ = mesh.m_Points[pointIndex];
                            *maxZ = firstMaxZ.z;
                            found = true;
                        }
                        else {
                            // The comparisons are strict, so an equal coordinate leaves the output
                            // as it is. Each axis is tested on its own, so one point can move
                            // several bounds.
                            checkMinX = mesh.m_Points[pointIndex];
                            if (*minX > checkMinX.x) {
                                newMinX = mesh.m_Points[pointIndex];
                                *minX = newMinX.x;
                            }
                            checkMinY = mesh.m_Points[pointIndex];
                            if (*minY > checkMinY.y) {
                                newMinY = mesh.m_Points[pointIndex];
                                *minY = newMinY.y;
                            }
                            checkMinZ = mesh.m_Points[pointIndex];
                            if (*minZ > checkMinZ.z) {
                                newMinZ = mesh.m_Points[pointIndex];
                                *minZ = newMinZ.z;
                            }
                            checkMaxX = mesh.m_Points[pointIndex];
                            if (*maxX < checkMaxX.x) {
                                newMaxX = mesh.m_Points[pointIndex];
                                *maxX = newMaxX.x;
                            }
                            checkMaxY = mesh.m_Points[pointIndex];
                            if (*maxY < checkMaxY.y) {
                                newMaxY = mesh.m_Points[pointIndex];
                                *maxY = newMaxY.y;
                            }
                            checkMaxZ = mesh.m_Points[pointIndex];
                            if (*maxZ < checkMaxZ.z) {
                                newMaxZ = mesh.m_Points[pointIndex];
                                *maxZ = newMaxZ.z;
                            }
                        }
                        pointIndex++;
                    }
                    while (pointIndex < mesh.m_Points.Count);
                }
                meshIndex++;
            }
            while (meshIndex < geometry.meshes.Count);
        }
        // True only when at least one point was seen. Geometry with no points returns false even
        // though every earlier check passed.
        return found;
    }

    /// <summary>
    /// Walks a branch-definition tree depth first, taking the child subtree by recursion and
    /// siblings by the loop. It sets a flag when two neighbouring seasons differ in _P or _S. The
    /// flags are only ever set true and never cleared, so the caller must reset them first. A null
    /// branchDef returns at once.
    /// </summary>
    internal static unsafe void laarsdkSeasonalVariation(AccuRender.BranchDefBase branchDef, bool* springSummerChange, bool* summerAutumnChange, bool* autumnWinterChange, bool* winterSpringChange) {
        while ((object)branchDef != null) {
            AccuRender.SeasonalProps props = null;
            // The type test is exact: only BranchDef and LeafDef themselves supply seasonal
            // properties. Nodes of any other type, subclasses included, still have their children
            // and siblings visited.
            System.Type defType = ((object) branchDef).GetType();
            if (defType == typeof(AccuRender.BranchDef)) {
                props = ((AccuRender.BranchDef)(object)branchDef).seasonalProps;
            }
            else if (defType == typeof(AccuRender.LeafDef)) {
                props = ((AccuRender.LeafDef)(object)branchDef).seasonalProps;
            }
            if ((object)props != null) {
                // Both arrays need at least four entries, read as a cycle 0..3, with the last test
                // wrapping from 3 back to 0. Floats are compared exactly. Example: _P = {1,1,2,2}
                // with constant _S sets only summerAutumnChange and winterSpringChange.
                float[] pValues = props._P;
                float[] sValues = props._S;
                if (pValues[0] != pValues[1] || sValues[0] != sValues[1]) {
                    *springSummerChange = true;
                }
                if (pValues[1] != pValues[2] || sValues[1] != sValues[2]) {
                    *summerAutumnChange = true;
                }
                if (pValues[2] != pValues[3] || sValues[2] != sValues[3]) {
                    *autumnWinterChange = true;
                }
                if (pValues[3] != pValues[0] || sValues[3] != sValues[0]) {
                    *winterSpringChange = true;
                }
            }
            // The child subtree is finished before the loop moves to the next sibling, so
            // recursion depth follows tree depth, not sibling count.
            Module1.laarsdkSeasonalVariation(branchDef.child, springSummerChange, summerAutumnChange, autumnWinterChange, winterSpringChange);
            branchDef = branchDef.sib;
        }
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool GetSeasonalChanges(char* fileName, bool* springSummerChange, bool* summerAutumnChange, bool* autumnWinterChange, bool* winterSpringChange) {
        AccuRender.Scene scene = new AccuRender.Scene();
        AccuRender.PlantDef plantDef;
        var path = new string(fileName);
        scene.Read(path, (AccuRender.WhatBits)int.MaxValue);
        if (scene.PlantDefs.Count == 0) {
            return false;
        }
        System.Collections.Generic.KeyValuePair<string, AccuRender.PlantDef> firstEntry = System.Linq.Enumerable.ElementAt(scene.PlantDefs, 0);
        plantDef = firstEntry.Value;
        if ((object)plantDef == null) {
            return false;
        }
        *springSummerChange = false;
        *summerAutumnChange = false;
        *autumnWinterChange = false;
        *winterSpringChange = false;
        laarsdkSeasonalVariation(plantDef.branches, springSummerChange, summerAutumnChange, autumnWinterChange, winterSpringChange);
        return true;
    }

    /// <summary>
    /// Returns the deepest level in a PlantDrawNode tree, where a child sits one level below its
    /// parent and a next node shares its node's level. The result is never below maxLevel, and node
    /// must be non-null. Example: starting at 0 on a node with a grandchild and a childless next
    /// node gives 2. The child chain returns 2 and the sibling returns 0.
    /// </summary>
    internal static int laarsdkMaxBranchLevel(AccuRender.PlantDrawNode node, int maxLevel) {
        int result = maxLevel;
        int siblingLevel;
        AccuRender.PlantDrawNode sibling;
        int childLevel;
        AccuRender.PlantDrawNode child = node.child;
        if ((object)child != null) {
            childLevel = laarsdkMaxBranchLevel(child, maxLevel + 1);
            int maxWithChild;
            // maxWithChild is the larger of the child's depth and result, which still equals
            // maxLevel at this point.
            if (childLevel <= maxLevel) {
                maxWithChild = result;
            }
            else {
                maxWithChild = childLevel;
            }
            result = maxWithChild;
        }
        sibling = node.next;
        if ((object)sibling != null) {
            // The sibling is measured from the node's own level, not from the child's result. It
            // is then compared with result, so a deeper child branch is kept.
            siblingLevel = laarsdkMaxBranchLevel(sibling, maxLevel);
            int maxWithSibling;
            if (siblingLevel <= result) {
                maxWithSibling = result;
            }
            else {
                maxWithSibling = siblingLevel;
            }
            result = maxWithSibling;
        }
        return result;
    }

    /// <summary>
    /// Multiplies branchProbability by density on every exact LeafDef in a branch-definition tree.
    /// Siblings are handled by recursion and the child chain by the loop. Example: density 0.5
    /// turns 0.8 into 0.4. The result is not clamped, so a density above 1 raises probabilities.
    /// </summary>
    internal static void laarsdkReduceFoliageDensity(AccuRender.BranchDefBase branchBase, double density) {
        if ((object)branchBase != null) {
            do {
                if (((object) branchBase).GetType() == typeof(AccuRender.LeafDef)) {
                    // The product is computed in double and narrowed back to float.
                    branchBase.branchProbability = (float)(branchBase.branchProbability * density);
                }
                Module1.laarsdkReduceFoliageDensity(branchBase.sib, density);
                branchBase = branchBase.child;
            }
            while ((object)branchBase != null);
        }
    }

    /// <summary>
    /// Lowers detail in a branch-definition tree for level of detail LOD (0 to 3) at nesting level
    /// level, with the limits shrinking as LOD rises. A BranchDef gets a capped tesselation and, at
    /// deeper levels, thinned joints. A LeafDef gets a capped width, a shortened length and, at LOD
    /// 2 and 3, the Cross leaf type. Siblings recurse at the same level, and children follow in the
    /// loop at level+1.
    /// </summary>
    internal static void laarsdkSimplifyBranch(AccuRender.BranchDefBase branchBase, int LOD, int level, int maxLevel) {
        if ((object)branchBase != null) {
            do {
                int maxSegments;
                AccuRender.LeafDef leafDef;
                int minLength;
                int jointStep;
                int maxWidth;
                int jointIndex;
                double lengthScale;
                AccuRender.BranchDef branchDef;
                int scaledLength;
                int currentLength;
                int jointCounter;
                int currentTesselation;
                int newLength;
                int currentWidth;
                int clampedLength;
                int newWidth;
                if (((object) branchBase).GetType() == typeof(AccuRender.BranchDef)) {
                    branchDef = (AccuRender.BranchDef)(object)branchBase;
                    if ((object)branchDef != null) {
                        currentTesselation = branchDef.tesselation;
                        // Defaulting to tesselation - 1 makes the cap below equal the current
                        // value, so a LOD outside 0..3 leaves tesselation and joints unchanged.
                        maxSegments = currentTesselation - 1;
                        jointStep = 0;
                        // maxSegments by LOD and level (jointStep 0 removes no joints). LOD 0: 12,
                        // 8, 6, 5 for levels 0-3, then 3. LOD 1: 8, 6, 5 with step 5, then 3 with
                        // step 4. LOD 2: 6, 5, 3 with step 4, then 3 with step 3. LOD 3: 5, 3, 3
                        // with step 3, then 3 with step 2.
                        if (LOD == 0) {
                            if (level == 0) {
                                maxSegments = 12;
                            }
                            else {
                                if (level == 1) {
                                    maxSegments = 8;
                                }
                                else {
                                    if (level == 2) {
                                        maxSegments = 6;
                                    }
                                    else {
                                        int deepSegments;
                                        if (level != 3) {
                                            deepSegments = 3;
                                        }
                                        else {
                                            deepSegments = 5;
                                        }
                                        maxSegments = deepSegments;
                                    }
                                }
                            }
                        }
                        else {
                            if (LOD == 1) {
                                if (level == 0) {
                                    maxSegments = 8;
                                }
                                else {
                                    if (level == 1) {
                                        maxSegments = 6;
                                    }
                                    else {
                                        if (level == 2) {
                                            maxSegments = 5;
                                            jointStep = 5;
                                        }
                                        else {
                                            maxSegments = 3;
                                            jointStep = 4;
                                        }
                                    }
                                }
                            }
                            else {
                                if (LOD == 2) {
                                    if (level == 0) {
                                        maxSegments = 6;
                                    }
                                    else {
                                        if (level == 1) {
                                            maxSegments = 5;
                                        }
                                        else {
                                            if (level == 2) {
                                                maxSegments = 3;
                                                jointStep = 4;
                                            }
                                            else {
                                                maxSegments = 3;
                                                jointStep = 3;
                                            }
                                        }
                                    }
                                }
                                else {
                                    if (LOD == 3) {
                                        if (level == 0) {
                                            maxSegments = 5;
                                        }
                                        else {
                                            if (level == 1) {
                                                maxSegments = 3;
                                            }
                                            else {
                                                if (level == 2) {
                                                    maxSegments = 3;
                                                    jointStep = 3;
                                                }
                                                else {
                                                    maxSegments = 3;
                                                    jointStep = 2;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        int newTesselation;
                        // Tesselation becomes min(current, maxSegments + 1), so it is only ever
                        // lowered. Example: LOD 1, level 0, tesselation 12 gives 9.
                        if (currentTesselation >= maxSegments + 1) {
                            newTesselation = maxSegments + 1;
                        }
                        else {
                            newTesselation = currentTesselation;
                        }
                        int tesselation = newTesselation;
                        branchDef.tesselation = tesselation;
                        if (jointStep > 0) {
                            // Joints are visited from the second-to-last index down to 1. Removing
                            // one therefore never shifts an index still to be visited, and the
                            // first and last joints always stay. A joint is removed when
                            // jointCounter, which is jointIndex + 1, is a multiple of jointStep.
                            // Example: 8 joints with step 5 check indexes 6..1 against counters
                            // 7..2 and remove only index 4. Fewer than three joints are left
                            // alone.
                            jointIndex = branchDef.joints.Count - 2;
                            if (jointIndex >= 1) {
                                jointCounter = jointIndex + 1;
                                do {
                                    if (jointCounter % jointStep == 0) {
                                        branchDef.joints.RemoveAt(jointIndex);
                                    }
                                    jointIndex--;
                                    jointCounter--;
                                }
                                while (jointIndex >= 1);
                            }
                        }
                    }
                }
                else {
                    if (((object) branchBase).GetType() == typeof(AccuRender.LeafDef)) {
                        leafDef = (AccuRender.LeafDef)(object)branchBase;
                        if ((object)leafDef != null) {
                            // The defaults copy the current width and length with scale 1, so a
                            // LOD outside 0..3 leaves the leaf unchanged.
                            maxWidth = leafDef.nWidth;
                            minLength = leafDef.nLength;
                            lengthScale = 1d;
                            if (LOD == 0) {
                                maxWidth = 6;
                                minLength = 8;
                                lengthScale = 0.85d;
                            }
                            else {
                                if (LOD == 1) {
                                    maxWidth = 4;
                                    minLength = 6;
                                    lengthScale = 0.7d;
                                }
                                else {
                                    if (LOD == 2) {
                                        maxWidth = 4;
                                        minLength = 4;
                                        lengthScale = 0.55d;
                                        leafDef.leafType = AccuRender.LeafType.Cross;
                                    }
                                    else {
                                        if (LOD == 3) {
                                            maxWidth = 3;
                                            minLength = 3;
                                            lengthScale = 0.4d;
                                            leafDef.leafType = AccuRender.LeafType.Cross;
                                        }
                                    }
                                }
                            }
                            // Width becomes min(nWidth, maxWidth), so it can only shrink.
                            currentWidth = leafDef.nWidth;
                            int limitedWidth;
                            if (currentWidth >= maxWidth) {
                                limitedWidth = maxWidth;
                            }
                            else {
                                limitedWidth = currentWidth;
                            }
                            newWidth = limitedWidth;
                            leafDef.nWidth = newWidth;
                            currentLength = leafDef.nLength;
                            // Length becomes min(current, max(minLength, (int)(current *
                            // lengthScale))), with the cast truncating. It shrinks by the scale
                            // but not below minLength, and it never grows. Example at LOD 1: 20
                            // gives 14, while 5 scales to 3, is raised to 6, and stays 5 because 5
                            // < 6.
                            scaledLength = (int)(currentLength * lengthScale);
                            int lengthLimit;
                            if (minLength <= scaledLength) {
                                lengthLimit = scaledLength;
                            }
                            else {
                                lengthLimit = minLength;
                            }
                            clampedLength = lengthLimit;
                            if (currentLength < clampedLength) {
                                newLength = currentLength;
                            }
                            else {
                                int reducedLength;
                                if (minLength <= scaledLength) {
                                    reducedLength = scaledLength;
                                }
                                else {
                                    reducedLength = minLength;
                                }
                                newLength = reducedLength;
                            }
                            leafDef.nLength = newLength;
                        }
                    }
                }
                // Siblings are handled before the depth check, so siblings at the last allowed
                // level are still simplified.
                Module1.laarsdkSimplifyBranch(branchBase.sib, LOD, level, maxLevel);
                // With maxLevel -1 the walk follows the whole child chain. Otherwise a call
                // starting at level 0 with maxLevel 2 handles levels 0, 1 and 2, then stops.
                if (maxLevel != -1 && level >= maxLevel) {
                    break;
                }
                level++;
                branchBase = branchBase.child;
            }
            while ((object)branchBase != null);
        }
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool laarsdkEquivalentBranchDef(AccuRender.BranchDefBase def1, AccuRender.BranchDefBase def2) {
        if (((object) def1).GetType() != ((object) def2).GetType()) {
            return false;
        }
        do {
            if (def1.frontMaterial != def2.frontMaterial) {
                return false;
            }
            if (def1.backMaterial != def2.backMaterial) {
                return false;
            }
            AccuRender.BranchDefBase child1 = def1.child;
            if ((object)child1 == null && (object)def2.child == null) {
                return true;
            }
            if ((object)child1 == null) {
                return false;
            }
            AccuRender.BranchDefBase child2 = def2.child;
            if ((object)child2 == null) {
                return false;
            }
            def2 = child2;
            def1 = child1;
        }
        while (((object) def1).GetType() == ((object) def2).GetType());
        return false;
    }

    /// <summary>
    /// Collects, without duplicates, the def of every node below and including node that has a mesh
    /// and no child. It recurses over each child list linked by next. The top node's own next
    /// siblings are not visited. Contains is a linear search, so the cost grows with list size
    /// times node count.
    /// </summary>
    internal static void laarsdkAddChildAppearedDefs(AccuRender.PlantDrawNode node, System.Collections.Generic.List<AccuRender.BranchDefBase> defs) {
        if ((object)node.mesh != null) {
            if ((object)node.child == null && !defs.Contains(node.def)) {
                defs.Add(node.def);
            }
        }
        AccuRender.PlantDrawNode child = node.child;
        if ((object)child != null) {
            do {
                Module1.laarsdkAddChildAppearedDefs(child, defs);
                child = child.next;
            }
            while ((object)child != null);
        }
    }

    /// <summary>
    /// Turns a spine of turtles into a polyline. The first point is turtle 0's location, and each
    /// turtle then adds location + _Z * length, so n turtles give n + 1 points. Example: one turtle
    /// at the origin with _Z (0,0,1) and length 2 gives (0,0,0) and (0,0,2). The list must hold at
    /// least one turtle, since spine[0] is read before the count check.
    /// </summary>
    internal static AccuRender.PlantDrawPolyline laarsdkSpinePolyline(System.Collections.Generic.List<AccuRender.Turtle> spine) {
        int index;
        AccuRender.PlantDrawPolyline polyline = new AccuRender.PlantDrawPolyline();
        AccuRender.Vec3 offset;
        AccuRender.Vec3 endPoint;
        AccuRender.Turtle locationTurtle;
        AccuRender.Turtle directionTurtle;
        AccuRender.Turtle lengthTurtle;
        AccuRender.Turtle first = spine[0];
        polyline.Points.Add(first._Location);
        index = 0;
        if (0 < spine.Count) {
            do {
                lengthTurtle = spine[index];
                directionTurtle = spine[index];
                offset = directionTurtle._Z * lengthTurtle.length;
                locationTurtle = spine[index];
                endPoint = locationTurtle._Location + offset;
                polyline.Points.Add(endPoint);
                index++;
            }
            while (index < spine.Count);
        }
        return polyline;
    }

    /// <summary>
    /// Appends spine polylines for node, its next siblings and, recursively, their children, with
    /// level tracking depth. Nodes at siblingsLevel add nothing but are still descended into. Nodes
    /// with a null or empty spine add nothing. Descent stops after maxLevel unless maxLevel is -1.
    /// </summary>
    internal static void laarsdkAddChildPolylines(AccuRender.PlantDrawNode node, System.Collections.Generic.List<AccuRender.PlantDrawPolyline> childPolylines, int level, int siblingsLevel, int maxLevel, int reductor, int count) {
        AccuRender.PlantDrawNode current = node;
        if ((object)node != null) {
            do {
                if (level != siblingsLevel) {
                    System.Collections.Generic.List<AccuRender.Turtle> spine = current.spine;
                    if (spine != null && spine.Count > 0) {
                        // At maxLevel only every reductor-th spined node is kept. With reductor 3
                        // and count starting at 0, the first, fourth and seventh are added. count
                        // is passed by value, so counting runs along one sibling chain and
                        // restarts from the passed value in each recursive call. reductor must be
                        // nonzero once a node reaches maxLevel, or % throws DivideByZeroException.
                        if (level != maxLevel || count % reductor == 0) {
                            childPolylines.Add(Module1.laarsdkSpinePolyline(current.spine));
                        }
                        if (level == maxLevel) {
                            count++;
                        }
                    }
                }
                if (maxLevel == -1 || level < maxLevel) {
                    Module1.laarsdkAddChildPolylines(current.child, childPolylines, level + 1, siblingsLevel, maxLevel, reductor, count);
                }
                current = current.next;
            }
            while ((object)current != null);
        }
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeBranchDefHandle(Module1.e* slot) {
        nint handlePtr = new IntPtr((void*)(*(nint*)slot));
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Free();
        *(nint*)slot = 0;
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe Module1.e* SetBranchDefHandle(Module1.e* slot, AccuRender.BranchDefBase value) {
        nint handlePtr = new IntPtr((void*)(*(nint*)slot));
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Target = value;
        return slot;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe AccuRender.BranchDefBase GetBranchDefHandle(Module1.e* slot) {
        nint handlePtr = new IntPtr((void*)(*(nint*)slot));
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        return (AccuRender.BranchDefBase)handle.Target;
    }

    [System.Security.SecuritySafeCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe Module1.f* AllocPlantDefHandle(Module1.f* slot) {
        IntPtr handlePtr = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc((object)null);
        *(long*)slot = handlePtr.ToInt64();
        return slot;
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreePlantDefHandle(Module1.f* slot) {
        nint handlePtr = new IntPtr((void*)(*(nint*)slot));
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Free();
        *(nint*)slot = 0;
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe Module1.f* SetPlantDefHandle(Module1.f* slot, AccuRender.PlantDef value) {
        nint handlePtr = new IntPtr((void*)(*(nint*)slot));
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Target = value;
        return slot;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecuritySafeCritical]
    internal static unsafe Module1.g* AllocSceneHandle(Module1.g* slot) {
        IntPtr handlePtr = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc((object)null);
        *(long*)slot = handlePtr.ToInt64();
        return slot;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeSceneHandle(Module1.g* slot) {
        nint handlePtr = new IntPtr((void*)(*(nint*)slot));
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Free();
        *(nint*)slot = 0;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe Module1.g* SetSceneHandle(Module1.g* slot, AccuRender.Scene value) {
        nint handlePtr = new IntPtr((void*)(*(nint*)slot));
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Target = value;
        return slot;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe AccuRender.Scene GetSceneHandle(Module1.g* slot) {
        nint handlePtr = new IntPtr((void*)(*(nint*)slot));
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        return (AccuRender.Scene)handle.Target;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecuritySafeCritical]
    internal static unsafe Module1.h* AllocGeometryHandle(Module1.h* slot) {
        IntPtr handlePtr = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc((object)null);
        *(long*)slot = handlePtr.ToInt64();
        return slot;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeGeometryHandle(Module1.h* slot) {
        nint handlePtr = new IntPtr((void*)(*(nint*)slot));
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Free();
        *(nint*)slot = 0;
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe Module1.h* SetGeometryHandle(Module1.h* slot, AccuRender.PlantDrawGeometry value) {
        nint handlePtr = new IntPtr((void*)(*(nint*)slot));
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Target = value;
        return slot;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe AccuRender.PlantDrawGeometry GetGeometryHandle(Module1.h* slot) {
        nint handlePtr = new IntPtr((void*)(*(nint*)slot));
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        return (AccuRender.PlantDrawGeometry)handle.Target;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe AccuRender.PlantDrawGeometry GetGeometryHandleConst(Module1.h* slot) {
        nint handlePtr = new IntPtr((void*)(*(nint*)slot));
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        return (AccuRender.PlantDrawGeometry)handle.Target;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsSafeToInitialize() {
        int dllMainSet;
        if (__native_dllmain_reason == 4294967295u) {
            dllMainSet = 0;
        }
        else {
            dllMainSet = 1;
        }
        if ((byte)dllMainSet == 0) {
            return true;
        }
        int vcclritSet;
        if (__native_vcclrit_reason == 4294967295u) {
            vcclritSet = 0;
        }
        else {
            vcclritSet = 1;
        }
        if ((byte)vcclritSet != 0) {
            return true;
        }
        int result;
        if ((byte)((__native_dllmain_reason == 1u) ? 1 : 0) == 0 && (byte)((__native_dllmain_reason == 0u) ? 1 : 0) == 0) {
            result = 1;
        }
        else {
            result = 0;
        }
        return (byte)result != 0;
    }

    /// <summary>
    /// Wraps both the primary load failure and the exception raised during cleanup, so neither is
    /// lost.
    /// </summary>
    internal static void ThrowNestedModuleLoadException(System.Exception innerException, System.Exception nestedException) {
        throw new b.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
    }

    internal static void ThrowModuleLoadException(string errorMessage) {
        throw new b.ModuleLoadException(errorMessage);
    }

    /// <summary>
    /// Keeps the original exception as the inner exception of the ModuleLoadException.
    /// </summary>
    internal static void ThrowModuleLoadException(string errorMessage, System.Exception innerException) {
        throw new b.ModuleLoadException(errorMessage, innerException);
    }

    /// <summary>
    /// Adds handler to b.ModuleUninitializer._ModuleUninitializer. RegisterUnloadHandler uses this
    /// to hook in DomainUnload.
    /// </summary>
    internal static void RegisterModuleUninitializer(System.EventHandler handler) {
        b.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe int KeepAliveCallback(void* cookie) {
        System.GC.KeepAlive(System.Int32.MaxValue);
        return 0;
    }

    [System.Security.SecuritySafeCritical]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsInitializationNeeded() {
        int result;
        if (Module1.dt() && !Module1.bc || Module1.du() && !Module1.bf && (int)__native_startup_state == 0) {
            result = 1;
        }
        else {
            result = 0;
        }
        return (byte)result != 0;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsProcessInitialized() {
        return Module1.be;
    }

    /// <summary>
    /// Each Reset method returns one flag or Progress.State to zero or its default and touches
    /// nothing else. Resetting the whole sequence needs a call to every one of them.
    /// </summary>
    internal static void ResetInitializedFlag() {
        Module1.initializedFlag = 0;
    }

    internal static void ResetUninitializedFlag() {
        Module1.uninitializedFlag = 0;
    }

    internal static void ResetDefaultDomainFlag() {
        Module1.defaultDomainFlag = false;
    }

    internal static void ResetNativeInitState() {
        Module1.nativeInitState = default(b.Progress.State);
    }

    internal static void ResetVtablesInitState() {
        Module1.vtablesInitState = default(b.Progress.State);
    }

    internal static void ResetPerAppDomainInitState() {
        Module1.perAppDomainInitState = default(b.Progress.State);
    }

    internal static void ResetPerProcessInitState() {
        Module1.perProcessInitState = default(b.Progress.State);
    }

    [System.Security.SecurityCritical]
    internal static unsafe void InitializeDefaultDomain(b.LanguageSupport* support) {
        Module1.SetStringHandle((Module1.i*)support, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        Module1.dx();
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void RegisterUnloadHandler(b.LanguageSupport* support) {
        Module1.SetStringHandle((Module1.i*)support, "The C++ module failed to load during registration for the unload events.\n");
        Module1.RegisterModuleUninitializer(Module1.DomainUnload);
    }

    [System.Security.SecurityCritical]
    internal static void RunAppExitCallbacks() {
        Module1._app_exit_callback();
    }

    [System.Security.SecurityCritical]
    internal static unsafe int DefaultDomainExitCallback(void* cookie) {
        Module1._exit_callback();
        Module1.bc = false;
        if (Module1.bj) {
            Module1._cexit();
            Module1.__native_startup_state = (Module1.__enative_startup_state)0;
            Module1.bj = false;
        }
        Module1.bf = false;
        return 0;
    }

    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    [System.Security.SecurityCritical]
    [System.Runtime.ConstrainedExecution.PrePrepareMethod]
    internal static void DomainUnload(object source, System.EventArgs arguments) {
        if (Module1.initializedFlag != 0 && System.Threading.Interlocked.Exchange(ref Module1.uninitializedFlag, 1) == 0) {
            bool isLastReference = System.Threading.Interlocked.Decrement(ref Module1.bg) == 0;
            Module1.RunAppExitCallbacks();
            if ((byte) (isLastReference ? 1 : 0) != 0) {
                Module1.eo();
            }
        }
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    internal static unsafe void Cleanup(b.LanguageSupport* support, System.Exception innerException) {
        try {
            bool isLastReference = (byte)((System.Threading.Interlocked.Decrement(ref Module1.bg) == 0) ? 1 : 0) != 0;
            Module1.RunAppExitCallbacks();
            if (isLastReference) {
                Module1.eo();
            }
        }
        catch (System.Exception nestedException) {
            Module1.ThrowNestedModuleLoadException(innerException, nestedException);
        }
        catch {
            // Catches exceptions that are not derived from System.Exception; null stands in for
            // the nested exception.
            Module1.ThrowNestedModuleLoadException(innerException, (System.Exception) null);
        }
    }

    [System.Security.SecurityCritical]
    internal static unsafe b.LanguageSupport* ConstructLanguageSupport(b.LanguageSupport* support) {
        Module1.AllocStringHandle((Module1.i*)support);
        return support;
    }

    [System.Security.SecurityCritical]
    internal static unsafe void DestroyLanguageSupport(b.LanguageSupport* support) {
        Module1.FreeStringHandle((Module1.i*)support);
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    internal static unsafe void LoadModule(b.LanguageSupport* support) {
        bool referenceAdded = false;
        System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
        try {
            Module1.SetStringHandle((Module1.i*)support, "The C++ module failed to load.\n");
            System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
            // The increment and the flag update sit in the finally of an empty try inside a
            // constrained region. A thread abort therefore cannot separate them, and
            // referenceAdded reliably says whether bg was raised.
            try
            {

            }
            finally {
                System.Threading.Interlocked.Increment(ref Module1.bg);
                referenceAdded = true;
            }
            Module1.el(support);
        }
        catch (System.Exception exception) {
            if (referenceAdded) {
                Module1.Cleanup(support, exception);
            }
            // GetStringHandle returns whichever message the latest stage stored, such as the
            // default-domain or unload-registration text.
            Module1.ThrowModuleLoadException(Module1.GetStringHandle((Module1.i*)support), exception);
        }
        catch {
            if (referenceAdded) {
                Module1.Cleanup(support, (System.Exception) null);
            }
            Module1.ThrowModuleLoadException(Module1.GetStringHandle((Module1.i*)support), (System.Exception) null);
        }
    }

    [System.Security.SecuritySafeCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe Module1.i* AllocStringHandle(Module1.i* slot) {
        IntPtr handlePtr = (IntPtr)System.Runtime.InteropServices.GCHandle.Alloc((object)null);
        *(long*)slot = handlePtr.ToInt64();
        return slot;
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeStringHandle(Module1.i* slot) {
        nint handlePtr = new IntPtr((void*)(*(nint*)slot));
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Free();
        *(nint*)slot = 0;
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe Module1.i* SetStringHandle(Module1.i* slot, string value) {
        nint handlePtr = new IntPtr((void*)(*(nint*)slot));
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        handle.Target = value;
        return slot;
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe string GetStringHandle(Module1.i* slot) {
        nint handlePtr = new IntPtr((void*)(*(nint*)slot));
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePtr;
        return (string)handle.Target;
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe System.ValueType GetLockHandle() {
        if (Module1.lockHandle == null) {
            return null;
        }
        IntPtr handlePtr = new IntPtr(Module1.lockHandle);
        return (System.ValueType)System.Runtime.InteropServices.GCHandle.FromIntPtr(handlePtr);
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void SetLockObject(object value) {
        Module1.lockHandle = null;
        Module1.fa(value);
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecuritySafeCritical]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsLockCreated() {
        int result;
        if (Module1.fb() == null) {
            result = 0;
        }
        else {
            result = 1;
        }
        return (byte)result != 0;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static void AddLockReference() {
        if (!Module1.IsLockCreated()) {
            Module1.SetLockObject(new System.Object());
            Module1.lockRefCount = 0;
        }
        Module1.lockRefCount++;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static void ReleaseLockReference() {
        Module1.lockRefCount--;
        if (Module1.lockRefCount == 0) {
            Module1.fc();
        }
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static void EnterLock() {
        // Calls Monitor.Enter on fb()'s result. A null result would throw ArgumentNullException,
        // which is why TryEnterLock checks IsLockCreated first.
        System.Threading.Monitor.Enter(Module1.fb());
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static void ExitLock() {
        System.Threading.Monitor.Exit(Module1.fb());
    }

    [System.Security.SecurityCritical]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    [System.Diagnostics.DebuggerStepThrough]
    internal static bool TryEnterLock() {
        bool locked = false;
        if (Module1.IsLockCreated()) {
            Module1.EnterLock();
            locked = true;
        }
        return locked;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static bool TryExitLock() {
        // Exits only when a lock exists. Calling this without a matching successful enter makes
        // Monitor.Exit throw SynchronizationLockException.
        bool unlocked = false;
        if (Module1.IsLockCreated()) {
            Module1.ExitLock();
            unlocked = true;
        }
        return unlocked;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static bool EnsureLock() {
        Module1.AddLockReference();
        return Module1.IsLockCreated();
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static void ReleaseLock() {
        Module1.ReleaseLockReference();
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe int _initatexit_m() {
        bool expected = true;
        int result = 0;
        if (Module1.EnsureLock() == expected) {
            System.IntPtr memory = System.Runtime.InteropServices.Marshal.AllocHGlobal(256);
            Module1.br = (delegate*<void>*)Module1.EncodePointer(memory.ToPointer());
            Module1.bs = Module1.br;
            Module1.bq = 32ul;
            result = 1;
        }
        return result;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe int _initatexit_app_domain() {
        bool expected = true;
        if (Module1.EnsureLock() == expected) {
            System.IntPtr memory = System.Runtime.InteropServices.Marshal.AllocHGlobal(256);
            Module1.__onexitbegin_app_domain = (delegate*<void>*)Module1.EncodePointer(memory.ToPointer());
            Module1.__onexitend_app_domain = Module1.__onexitbegin_app_domain;
            Module1.__exit_list_size_app_domain = 32ul;
        }
        return 1;
    }

    [System.Diagnostics.DebuggerStepThrough]
    internal static ModuleHandle GetThisModuleHandle() {
        return typeof(b.ThisModule).Module.ModuleHandle;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe delegate*<void*> ResolveFunctionPointer(delegate*<void*> methodToken) {
        System.IntPtr pointer;
        RuntimeMethodHandle methodHandle;
        ModuleHandle moduleHandle = Module1.GetThisModuleHandle();
        methodHandle = moduleHandle.ResolveMethodHandle((int)(nint)methodToken);
        pointer = methodHandle.GetFunctionPointer();
        return (delegate*<void*>)pointer.ToPointer();
    }
}
