/*
 * Static helpers for native-style object wrappers. Range-checked number conversions write through
 * a target pointer and return true only when the value fits. Destroy and release helpers each cast
 * self to the next base type and forward the call until it reaches NoOpObject or another release
 * routine. Adapters move values between Rhino or Grasshopper types (Point3d, Vector3d, Transform,
 * Plane) and the Tb geometry types. Event handlers look up a definition through lko with
 * gpService. List, copy and GCHandle helpers treat the first 8 bytes of a block as a buffer
 * address or a stored handle.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;

internal unsafe partial class Module1
{
    /// <summary>
    /// Widens the uint to ulong so the comparison with int.MaxValue cannot wrap. For example,
    /// 3000000000u exceeds 2147483647, so the method returns false and leaves *target unchanged,
    /// while 5u writes 5 and returns true.
    /// </summary>
    internal static bool TryUIntToInt(int* target, uint source)
    {
        bool result;
        ulong value;
        value = source;
        if (value > int.MaxValue)
        {
            result = false;
        }
        else
        {
            // The range test above already bounds source, so this checked cast cannot throw.
            checked { target[0] = (int)source; }
            result = true;
        }
        return result;
    }

    /// <summary>
    /// Any int is within int range, so this path writes source unchanged and returns true.
    /// </summary>
    internal static bool TryIntToInt(int* target, int source)
    {
        bool result;
        int value;
        value = source;
        if (value < (int.MinValue) || value > (int.MaxValue))
        {
            result = false;
        }
        else
        {
            checked { target[0] = source; }
            result = true;
        }
        return result;
    }

    /// <summary>
    /// Same pattern for ulong: 4294967296ul is above 2147483647 and is rejected, while 100ul writes
    /// 100.
    /// </summary>
    internal static bool TryULongToInt(int* target, ulong source)
    {
        bool result;
        ulong value;
        value = source;
        if (value > int.MaxValue)
        {
            result = false;
        }
        else
        {
            checked { target[0] = (int)source; }
            result = true;
        }
        return result;
    }

    /// <summary>
    /// Both bounds apply to a long: -2147483649L is rejected, and -2147483648L is written as
    /// int.MinValue.
    /// </summary>
    internal static bool TryLongToInt(int* target, long source)
    {
        bool result;
        long value;
        value = source;
        if (value < int.MinValue || value > int.MaxValue)
        {
            result = false;
        }
        else
        {
            checked { target[0] = (int)source; }
            result = true;
        }
        return result;
    }

    /// <summary>
    /// After the bounds test, the float is widened to double and cast, which truncates toward zero.
    /// For example, 3.9f writes 3 and -3.9f writes -3.
    /// </summary>
    internal static bool TryFloatToInt(int* target, float source)
    {
        bool result;
        float value;
        value = source;
        if (value < (-2.147483648E+09) || value > (2.147483648E+09))
        {
            result = false;
        }
        else
        {
            target[0] = (int)(double)source;
            result = true;
        }
        return result;
    }

    /// <summary>
    /// The accepted range is [-2147483648, 2147483647] and the cast truncates toward zero. For
    /// example, 2147483646.9 writes 2147483646, while 2147483647.5 is above the upper bound and
    /// returns false.
    /// </summary>
    internal static bool TryDoubleToInt(int* target, double source)
    {
        bool result;
        double value;
        value = source;
        if (value < (-2.147483648E+09) || value > (2.147483647E+09))
        {
            result = false;
        }
        else
        {
            target[0] = (int)source;
            result = true;
        }
        return result;
    }

    /// <summary>
    /// Supplies int.MaxValue as the ceiling that TryIncrement tests against.
    /// </summary>
    internal static int GetIntMax()
    {
        int result;
        checked { result = int.MaxValue; }
        return result;
    }

    /// <summary>
    /// Increments *target in place only while it is below int.MaxValue, so the checked addition
    /// never overflows. At 2147483647 the method returns false and the value stays as it was.
    /// </summary>
    internal static bool TryIncrement(int* target)
    {
        bool result;
        if (target[0] < GetIntMax())
        {
            checked { target[0] = target[0] + 1; }
            result = true;
        }
        else
        {
            result = false;
        }
        return result;
    }

    internal static int GetIntMin()
    {
        int result;
        checked { result = int.MinValue; }
        return result;
    }

    /// <summary>
    /// Mirror of TryIncrement. The method decrements only while *target is above int.MinValue, so
    /// at -2147483648 it returns false and the value is unchanged.
    /// </summary>
    internal static bool TryDecrement(int* target)
    {
        bool result;
        if (target[0] > GetIntMin())
        {
            checked { target[0] = target[0] - 1; }
            result = true;
        }
        else
        {
            result = false;
        }
        return result;
    }

    /// <summary>
    /// Ignores both arguments and reports eNotApplicable every time.
    /// </summary>
    internal static Tibo.ErrorStatus GetNotSupportedError(ValueObject* self, TbRxObject* other)
    {
        Tibo.ErrorStatus status;
        status = Tibo.ErrorStatus.eNotApplicable;
        return status;
    }

    /// <summary>
    /// Returns false for every pair of objects.
    /// </summary>
    internal static bool IsCompatibleObject(ValueObject* self, TbRxObject* other)
    {
        bool result = false;
        return result;
    }

    /// <summary>
    /// Returns whatever lhy yields; self is not read.
    /// </summary>
    internal static TbRxClass* GetClassDescriptor(ClassObject* self)
    {
        TbRxClass* result = lhy();
        return result;
    }

    /// <summary>
    /// First tests other with kik against the pki() descriptor, and any object that fails the test
    /// is eNotOrderable. Otherwise only the first byte at lhu(self) is compared with the first byte
    /// at qxy(other). For example, bytes 2 and 5 give eLessThan, 7 and 7 give eEqual, and 9 and 4
    /// give eGreaterThan.
    /// </summary>
    internal static TbRx.Ordering CompareValues(ValueObject* self, TbRxObject* other)
    {
        TbRx.Ordering ordering;
        if (!kik(other, pki()))
        {
            ordering = TbRx.Ordering.eNotOrderable;
        }
        else if (((byte*)lhu(self))[0] < ((byte*)qxy((ObjectLevel5*)(other)))[0])
        {
            ordering = TbRx.Ordering.eLessThan;
        }
        else if (((byte*)lhu(self))[0] > ((byte*)qxy((ObjectLevel5*)(other)))[0])
        {
            ordering = TbRx.Ordering.eGreaterThan;
        }
        else if (((byte*)lhu(self))[0] == ((byte*)qxy((ObjectLevel5*)(other)))[0])
        {
            ordering = TbRx.Ordering.eEqual;
        }
        else
        {
            ordering = TbRx.Ordering.eNotOrderable;
        }
        return ordering;
    }

    /// <summary>
    /// Returns 1 for every value object.
    /// </summary>
    internal static uint GetInitialCount(ValueObject* self)
    {
        uint result;
        checked { result = 1u; }
        return result;
    }

    internal static EntityBox* BoxEntity3d(TbGeEntity3d* value)
    {
        EntityBox* result = tbvtBoxEntity3d(value);
        return result;
    }

    /// <summary>
    /// Reuses the entity boxing path by casting the curve to TbGeEntity3d and then reinterpreting
    /// the returned box as a CurveBox.
    /// </summary>
    internal static CurveBox* BoxCurve3d(TbGeCurve3d* value)
    {
        CurveBox* result = (CurveBox*)(tbvtBoxEntity3d((TbGeEntity3d*)(value)));
        return result;
    }

    // Copies the given Rhino.Geometry.Point3d into this TbGePoint3d object.
    internal static TbGePoint3d* ge_cast(TbGePoint3d* b, Rhino.Geometry.Point3d value)
    {
        TbGePoint3d* result;
        double x; double y; double z;
        checked { z = value.Z; }
        checked { y = value.Y; }
        checked { x = value.X; }
        // pke receives the target and the components in x, y, z order. Returning b lets a caller
        // use the converted object directly.
        pke(b, x, y, z);
        checked { result = b; }
        return result;
    }
    // Copies the given Rhino.Geometry.Vector3d into this TbGeVector3d object.
    internal static TbGeVector3d* ge_cast(TbGeVector3d* b, Rhino.Geometry.Vector3d value)
    {
        TbGeVector3d* result;
        double x; double y; double z;
        checked { z = value.Z; }
        checked { y = value.Y; }
        checked { x = value.X; }
        // pkg receives the target and the components in x, y, z order, and b is returned so the
        // conversion can be used inline.
        pkg(b, x, y, z);
        checked { result = b; }
        return result;
    }
    /// <summary>
    /// One destroy chain ends here: ObjectBase goes to ObjectLevel1, then ReactorObject,
    /// HandleObject, NumberObject, RfNumber and RfValue, which finally calls NoOpObject. Each step
    /// only casts and forwards.
    /// </summary>
    internal static void DestroyRfNumber(TbRfNumber* self)
    {
        DestroyRfValue((TbRfValue*)(self));
    }

    internal static void DestroyNumberObject(NumberObject* self)
    {
        DestroyRfNumber((TbRfNumber*)(self));
    }

    internal static void DestroyHandleObject(HandleObject* self)
    {
        DestroyNumberObject((NumberObject*)(self));
    }

    internal static void DestroyReactorObject(ReactorObject* self)
    {
        DestroyHandleObject((HandleObject*)(self));
    }

    internal static void DestroyObjectLevel1(ObjectLevel1* self)
    {
        DestroyReactorObject((ReactorObject*)(self));
    }

    internal static void DestroyObjectBase(ObjectBase* self)
    {
        DestroyObjectLevel1((ObjectLevel1*)(self));
    }

    /// <summary>
    /// Shared end point of both destroy chains and of the MqObject release chain below. It casts to
    /// TbRxObject and calls NoOpObject.
    /// </summary>
    internal static void DestroyRfValue(TbRfValue* self)
    {
        NoOpObject((TbRxObject*)(self));
    }

    internal static void DestroyValueObject(ValueObject* self)
    {
        DestroyRfValue((TbRfValue*)(self));
    }

    internal static void DestroyObjectLevel5(ObjectLevel5* self)
    {
        DestroyValueObject((ValueObject*)(self));
    }

    internal static void DestroyObjectLevel4(ObjectLevel4* self)
    {
        DestroyObjectLevel5((ObjectLevel5*)(self));
    }

    /// <summary>
    /// Second destroy chain: ClassObject goes to ObjectLevel4, then ObjectLevel5, ValueObject and
    /// RfValue.
    /// </summary>
    internal static void DestroyClassObject(ClassObject* self)
    {
        DestroyObjectLevel4((ObjectLevel4*)(self));
    }

    /// <summary>
    /// Obtains the GH_Transform by passing self, reinterpreted as NativeHandle33, to lmt.
    /// </summary>
    internal static Grasshopper.Kernel.Types.GH_Transform GetGhTransform(GhRxImpTransform* self)
    {
        Grasshopper.Kernel.Types.GH_Transform transform;
        transform = lmt((NativeHandle33*)(self));
        return transform;
    }

    /// <summary>
    /// liy turns pOther into a GhRxTransform, and a null result means the objects are not equal.
    /// Otherwise both transforms are fetched through GetGhTransform and their Value matrices are
    /// compared with ==.
    /// </summary>
    internal static bool IsEqualTransform(GhRxImpTransform* self, TbRxObject* pOther)
    {
        bool equal = false; GhRxTransform* other;
        other = liy(pOther);
        if (other != null)
        {
            Rhino.Geometry.Transform otherValue;
            otherValue = GetGhTransform((GhRxImpTransform*)(other)).Value;
            if (GetGhTransform(self).Value == otherValue)
            {
                equal = true;
            }
        }
        return equal;
    }

    /// <summary>
    /// Converts the Tb matrix with cli_cast and assigns it to the Value of the GH_Transform
    /// returned for self. Every call reports eOk.
    /// </summary>
    internal static Tibo.ErrorStatus SetTransformFromMatrix(GhRxImpTransform* self, TbGeMatrix3d* value)
    {
        Tibo.ErrorStatus status;
        Grasshopper.Kernel.Types.GH_Transform transform = GetGhTransform(self);
        Rhino.Geometry.Transform matrix = cli_cast(value);
        transform.Value = matrix;
        status = Tibo.ErrorStatus.eOk;
        return status;
    }

    /// <summary>
    /// Releasing a transform is delegated to the shared goo release after a cast to GhRxGoo.
    /// </summary>
    internal static void ReleaseTransform(GhRxTransform* self)
    {
        ReleaseGoo((GhRxGoo*)(self));
    }

    /// <summary>
    /// Converts the Tb plane with cli_cast and stores it in the GH_Plane that lmj returns for self.
    /// The status is always eOk.
    /// </summary>
    internal static Tibo.ErrorStatus SetPlaneFromTb(GhRxImpPlane* self, TbGePlane* value)
    {
        Tibo.ErrorStatus status;
        GH_Plane goo = lmj((NativeHandle28*)(self));
        Rhino.Geometry.Plane plane = cli_cast(value);
        goo.Value = plane;
        status = Tibo.ErrorStatus.eOk;
        return status;
    }
    /// <summary>
    /// Release path: ImpPlane goes to ReleasePlaneGoo, which hands the block, reinterpreted as
    /// NativeHandle28, to ljt.
    /// </summary>
    internal static void ReleaseImpPlane(GhRxImpPlane* self)
    {
        ReleasePlaneGoo((NativeHandle12*)(self));
    }

    internal static void ReleasePlaneGoo(NativeHandle12* self)
    {
        ljt((NativeHandle28*)(self));
    }

    /// <summary>
    /// A GhRxPlane is released through the geometric goo path, not through ReleaseImpPlane.
    /// </summary>
    internal static void ReleasePlane(GhRxPlane* self)
    {
        ReleaseGeometricGoo((GhRxGeometricGoo*)(self));
    }

    /// <summary>
    /// Passes true as the third argument to lko, where the closing and command handlers pass false.
    /// mlg runs only when a definition comes back.
    /// </summary>
    internal static void OnDocumentOpened(GH_DocumentServer pSender, GH_Document pDocument)
    {
        GhRxImpDefinition* definition; definition = lko(gpService, pDocument, true);
        if (definition != null)
        {
            mlg(definition);
        }
    }

    /// <summary>
    /// Looks the document up with the false flag and calls mlh with true when a definition exists.
    /// A document without a definition is ignored.
    /// </summary>
    internal static void OnDocumentClosing(GH_DocumentServer pSender, GH_Document pDocument)
    {
        GhRxImpDefinition* definition; definition = lko(gpService, pDocument, false);
        if (definition != null)
        {
            mlh(definition, true);
        }
    }

    /// <summary>
    /// Acts only when a Grasshopper canvas is active and the command's English name is
    /// GrasshopperBake. The document comes from the active canvas, not from the sender. mkv is then
    /// called on that document's definition.
    /// </summary>
    internal static void OnBeginCommand(object sender, Rhino.Commands.CommandEventArgs e)
    {
        if (Instances.ActiveCanvas != null)
        {
            GH_Document document; GhRxImpDefinition* definition; string commandName;
            commandName = "GrasshopperBake";
            if (e.CommandEnglishName == commandName)
            {
                document = Instances.ActiveCanvas.Document;
                definition = lko(gpService, document, false);
                if (definition != null)
                {
                    mkv(definition);
                }
            }
        }
    }

    /// <summary>
    /// Counterpart of OnBeginCommand with the same canvas, command-name and definition checks. It
    /// reports the outcome through mkw once the bake command ends.
    /// </summary>
    internal static void OnEndCommand(object sender, Rhino.Commands.CommandEventArgs e)
    {
        if (Instances.ActiveCanvas != null)
        {
            GH_Document document; GhRxImpDefinition* definition; string commandName;
            commandName = "GrasshopperBake";
            if (e.CommandEnglishName == commandName)
            {
                document = Instances.ActiveCanvas.Document;
                definition = lko(gpService, document, false);
                if (definition != null)
                {
                    bool failed;
                    // Any result other than Success, including a cancel, is passed as failed =
                    // true.
                    if (e.CommandResult != Rhino.Commands.Result.Success)
                    {
                        failed = true;
                    }
                    else
                    {
                        failed = false;
                    }
                    mkw(definition, failed);
                }
            }
        }
    }

    /// <summary>
    /// Forwards to pmn after a cast to the base TbRxService.
    /// </summary>
    internal static void ReleaseService(GhRxService* self)
    {
        pmn((TbRxService*)(self));
    }

    /// <summary>
    /// Calls AsObject on self and hands back the same pointer. ReleaseDbReactor is its counterpart
    /// and calls NoOpObject.
    /// </summary>
    internal static TbDbDatabaseReactor* AddRefDbReactor(TbDbDatabaseReactor* self)
    {
        AsObject((TbRxObject*)(self));
        return self;
    }

    internal static void ReleaseDbReactor(TbDbDatabaseReactor* self)
    {
        NoOpObject((TbRxObject*)(self));
    }

    /// <summary>
    /// Same add-ref and release pair as the database reactor, here for the DLinker reactor.
    /// </summary>
    internal static TbRxDLinkerReactor* AddRefDLinkerReactor(TbRxDLinkerReactor* self)
    {
        AsObject((TbRxObject*)(self));
        return self;
    }

    internal static void ReleaseDLinkerReactor(TbRxDLinkerReactor* self)
    {
        NoOpObject((TbRxObject*)(self));
    }

    /// <summary>
    /// Reads pGhaFileName as a null-terminated UTF-16 string. Both this name and each assembly
    /// location are lowercased before Path.GetFullPath, so the comparison ignores case. The method
    /// returns true at the first loaded assembly whose full path matches and false when none does.
    /// </summary>
    internal static bool IsAssemblyLoaded(GhRxImpService* self, char* pGhaFileName)
    {
        string fileName;
        IntPtr namePointer = new IntPtr((void*)(pGhaFileName)); fileName = Marshal.PtrToStringUni(namePointer);
        System.Reflection.Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();
        for (int index = 0; index < assemblies.Length; index++)
        {
            System.Reflection.Assembly assembly = assemblies[index];
            string fullPath;
            // Lowercasing happens before path normalization. A relative name is resolved against
            // the current directory.
            fullPath = Path.GetFullPath(fileName.ToLower());
            // IsDynamic is tested first so that Location is never read on a dynamic assembly,
            // where it throws. Assemblies loaded without a file report an empty Location and are
            // skipped too.
            if (assembly.IsDynamic || string.IsNullOrEmpty(assembly.Location))
            {
                continue;
            }
            if (Path.GetFullPath(assembly.Location.ToLower()) == fullPath)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// A null pointer or an empty string gives eInvalidInput before any marshaling. If ljv returns
    /// false for the name, the result is eFileAccessErr. On success the component server is touched
    /// and the ribbon is refreshed before eOk.
    /// </summary>
    internal static Tibo.ErrorStatus LoadAssemblyFromPath(GhRxImpService* self, char* pGhaFileName)
    {
        Tibo.ErrorStatus status;
        if (pGhaFileName == null || (((char*)(pGhaFileName))[0]) == '\0')
        {
            status = Tibo.ErrorStatus.eInvalidInput;
        }
        else
        {
            IntPtr namePointer; namePointer = new IntPtr((void*)(pGhaFileName));
            if (!ljv(Marshal.PtrToStringUni(namePointer)))
            {
                status = Tibo.ErrorStatus.eFileAccessErr;
            }
            else
            {
                // The ComponentServer getter runs for its side effect only, and the value is
                // discarded before UpdateRibbonUI.
                _ = Instances.ComponentServer;
                Grasshopper.Kernel.GH_ComponentServer.UpdateRibbonUI();
                status = Tibo.ErrorStatus.eOk;
            }
        }
        return status;
    }

    /// <summary>
    /// Forces a full collection, waits for the full-GC approach and completion, and then waits for
    /// pending finalizers. Objects queued for finalization by this collection have therefore run
    /// their finalizers before the method returns.
    /// </summary>
    internal static void CollectGarbage(GhRxImpService* self, char* pModuleName)
    {
        System.GC.Collect();
        System.GC.WaitForFullGCApproach();
        System.GC.WaitForFullGCComplete();
        System.GC.WaitForPendingFinalizers();
    }

    /// <summary>
    /// llh runs on self first. The memory is freed only when bit 0 of flags is set: flags 1 frees 4
    /// * 8 = 32 bytes at self, and flags 0 leaves it allocated. self is returned in both cases.
    /// </summary>
    internal static void* DeleteLockedDatabase(GhRxImpService.LockedDatabase* self, uint flags)
    {
        void* result;
        llh(self);
        if ((flags & 1u) != 0)
        {
            delete((void*)(self), (ulong)4u * (ulong)8L);
        }
        checked { result = (void*)self; }
        return result;
    }

    /// <summary>
    /// The first 8-byte slot of the block holds the element buffer address, and that address is
    /// what phx receives.
    /// </summary>
    internal static void ReleaseDefinitionList(NativeBlock35* self)
    {
        phx(((long*)(self))[0]);
    }

    /// <summary>
    /// The element address is buffer + index * 8, so index 3 yields buffer + 24. There is no bounds
    /// check here, and callers must pass an index inside the list.
    /// </summary>
    internal static GhRxImpDefinition** GetDefinitionAt(NativeBlock35* self, int index)
    {
        GhRxImpDefinition** result = (GhRxImpDefinition**)(((long*)(self))[0] + index * 8L);
        return result;
    }

    /// <summary>
    /// lni searches from start and returns -1 when nothing matches. Otherwise lnh removes the entry
    /// at the found position, so one call removes at most one entry.
    /// </summary>
    internal static bool TryRemoveDefinition(NativeBlock35* self, GhRxImpDefinition** value, int start)
    {
        bool removed; int position;
        position = lni(self, value, start);
        if (position == -1)
        {
            removed = false;
        }
        else
        {
            lnh(self, position);
            removed = true;
        }
        return removed;
    }

    /// <summary>
    /// Calls lnj with 0 and returns the same list so calls can be chained.
    /// </summary>
    internal static NativeBlock35* ClearDefinitions(NativeBlock35* self)
    {
        lnj(self, 0);
        NativeBlock35* result;
        checked { result = self; }
        return result;
    }

    /// <summary>
    /// Reactor lists use the same layout as definition lists: slot 0 holds the buffer address, and
    /// elements are 8-byte pointers.
    /// </summary>
    internal static void ReleaseReactorList(NativeBlock40* self)
    {
        phx(((long*)(self))[0]);
    }

    internal static GhRxServiceReactor** GetReactorAt(NativeBlock40* self, int index)
    {
        GhRxServiceReactor** result = (GhRxServiceReactor**)(((long*)(self))[0] + index * 8L);
        return result;
    }

    /// <summary>
    /// lnm returns the matching position or -1. On a match, lnl removes that entry, so at most one
    /// reactor goes per call.
    /// </summary>
    internal static bool TryRemoveReactor(NativeBlock40* self, GhRxServiceReactor** value, int start)
    {
        bool removed; int position;
        position = lnm(self, value, start);
        if (position == -1)
        {
            removed = false;
        }
        else
        {
            lnl(self, position);
            removed = true;
        }
        return removed;
    }

    /// <summary>
    /// Uses the same lnm search as TryRemoveReactor but never modifies the list. Any position other
    /// than -1 means the reactor is present.
    /// </summary>
    internal static bool ContainsReactor(NativeBlock40* self, GhRxServiceReactor** value, int start)
    {
        int found;
        if (lnm(self, value, start) != -1)
        {
            found = 1;
        }
        else
        {
            found = 0;
        }
        bool result = found != 0;
        return result;
    }

    internal static void ReleaseLockedDatabaseList(NativeBlock37* self)
    {
        phx(((long*)(self))[0]);
    }

    /// <summary>
    /// Same addressing as GetDefinitionAt, with index * 8 bytes past the buffer stored in slot 0.
    /// </summary>
    internal static GhRxImpService.LockedDatabase** GetLockedDatabaseAt(NativeBlock37* self, int index)
    {
        GhRxImpService.LockedDatabase** result = (GhRxImpService.LockedDatabase**)(((long*)(self))[0] + index * 8L);
        return result;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static void FreeGcHandle(GcHandleHolder* self)
    {
        // Slot 0 holds the raw GCHandle value that AllocPlaneHandle stored. Zeroing it after Free
        // leaves the holder marked as empty.
        IntPtr pointer; pointer = new IntPtr(((long*)(self))[0]);
        GCHandle handle; handle = (GCHandle)pointer;
        handle.Free();
        ((long*)(self))[0] = 0L;
    }

    internal static bool IsPlaneReferenced(NativeHandle12* self)
    {
        // Reads IsReferencedGeometry from the GH_Plane that lmj returns for the handle.
        bool result = lmj((NativeHandle28*)(self)).IsReferencedGeometry;
        return result;
    }

    internal static bool IsPlaneGeometryLoaded(NativeHandle12* self)
    {
        // Reads IsGeometryLoaded from the same GH_Plane that lmj returns.
        bool result = lmj((NativeHandle28*)(self)).IsGeometryLoaded;
        return result;
    }

    [System.Security.SecuritySafeCritical]
    internal static GH_Plane GetPlaneFromHandle(GcHandleHolder* self)
    {
        GH_Plane result;
        IntPtr pointer; pointer = new IntPtr(((long*)(self))[0]);
        GCHandle handle; handle = (GCHandle)pointer;
        // The cast throws InvalidCastException if the handle targets something other than a
        // GH_Plane. A null target yields null.
        result = (GH_Plane)handle.Target;
        return result;
    }

    [System.Security.SecuritySafeCritical]
    internal static GH_Plane GetPlaneFromHandleCopy(GcHandleHolder* self)
    {
        GH_Plane result;
        IntPtr pointer; pointer = new IntPtr(((long*)(self))[0]);
        GCHandle handle; handle = (GCHandle)pointer;
        // Same body as GetPlaneFromHandle, so the caller receives the handle's target object
        // itself.
        result = (GH_Plane)handle.Target;
        return result;
    }

    internal static void MoveLockedDatabases(GhRxImpService.LockedDatabase** pDest, ulong nBufLen, GhRxImpService.LockedDatabase** pSource, ulong nCount)
    {
        // The byte count is nCount * 8, so 5 entries move 40 bytes. memmove allows the source and
        // destination ranges to overlap.
        memmove((void*)(pDest), (void*)(pSource), nCount * 8ul);
    }

    internal static void CopyGhDefinitions(GhRxDefinition** pDest, ulong nBufLen, GhRxDefinition** pSource, ulong nCount)
    {
        // memcpy requires the source and destination ranges not to overlap. The size depends only
        // on nCount.
        memcpy((void*)(pDest), (void*)(pSource), nCount * 8ul);
    }

    /// <summary>
    /// Returns its argument unchanged. The other To*Pointer helpers below behave the same way.
    /// </summary>
    internal static GhRxImpDefinition** ToDefinitionPointer(GhRxImpDefinition** _Val)
    {
        GhRxImpDefinition** result;
        result = _Val;
        return result;
    }

    internal static GhRxServiceReactor** ToReactorPointer(GhRxServiceReactor** _Val)
    {
        GhRxServiceReactor** result;
        result = _Val;
        return result;
    }

    internal static GhRxImpService.LockedDatabase** ToLockedDatabasePointer(GhRxImpService.LockedDatabase** _Val)
    {
        GhRxImpService.LockedDatabase** result;
        result = _Val;
        return result;
    }

    internal static GcHandleHolder* AllocPlaneHandle(GcHandleHolder* self, GH_Plane plane)
    {
        // Allocates a normal GCHandle, which keeps the plane reachable until FreeGcHandle runs.
        // The handle is stored as a long in slot 0, where the GetPlaneFromHandle helpers read it
        // back.
        IntPtr pointer; pointer = (IntPtr)GCHandle.Alloc(plane);
        ((long*)(self))[0] = (long)pointer.ToPointer();
        return self;
    }

    internal static void CopyLockedDatabases(GhRxImpService.LockedDatabase** pDest, ulong nBufLen, GhRxImpService.LockedDatabase** pSource, ulong nCount)
    {
        // Non-overlapping copy of nCount 8-byte pointers, which is nCount * 8 bytes.
        memcpy((void*)(pDest), (void*)(pSource), nCount * 8ul);
    }

    internal static void MoveReactors(GhRxServiceReactor** pDest, ulong nBufLen, GhRxServiceReactor** pSource, ulong nCount)
    {
        // Overlap-tolerant move of nCount reactor pointers.
        memmove((void*)(pDest), (void*)(pSource), nCount * 8ul);
    }

    internal static void CopyReactors(GhRxServiceReactor** pDest, ulong nBufLen, GhRxServiceReactor** pSource, ulong nCount)
    {
        memcpy((void*)(pDest), (void*)(pSource), nCount * 8ul);
    }

    internal static void MoveImpDefinitions(GhRxImpDefinition** pDest, ulong nBufLen, GhRxImpDefinition** pSource, ulong nCount)
    {
        memmove((void*)(pDest), (void*)(pSource), nCount * 8ul);
    }

    internal static void CopyImpDefinitions(GhRxImpDefinition** pDest, ulong nBufLen, GhRxImpDefinition** pSource, ulong nCount)
    {
        memcpy((void*)(pDest), (void*)(pSource), nCount * 8ul);
    }

    internal static void CopyGhDefinitionsAlt(GhRxDefinition** pDest, ulong nBufLen, GhRxDefinition** pSource, ulong nCount)
    {
        memcpy((void*)(pDest), (void*)(pSource), nCount * 8ul);
    }

    /// <summary>
    /// Always eNotApplicable, whatever the arguments.
    /// </summary>
    internal static Tibo.ErrorStatus GetUnsupportedError(MqObject* self, TbRxObject* other)
    {
        Tibo.ErrorStatus result;
        result = Tibo.ErrorStatus.eNotApplicable;
        return result;
    }

    /// <summary>
    /// Every object is reported as unrelated.
    /// </summary>
    internal static bool IsRelatedObject(MqObject* self, TbRxObject* other)
    {
        bool result = false;
        return result;
    }
    /// <summary>
    /// Release chain: IwObject goes to MrObject, then LlObject and MqObject, and ends at
    /// DestroyRfValue.
    /// </summary>
    internal static void ReleaseMqValue(MqObject* self)
    {
        DestroyRfValue((TbRfValue*)(self));
    }

    internal static void ReleaseLlObject(LlObject* self)
    {
        ReleaseMqValue((MqObject*)(self));
    }

    internal static void ReleaseMrObject(MrObject* self)
    {
        ReleaseLlObject((LlObject*)(self));
    }

    internal static void ReleaseIwObject(IwObject* self)
    {
        ReleaseMrObject((MrObject*)(self));
    }

    /// <summary>
    /// Returns the descriptor that lph yields; self is not consulted.
    /// </summary>
    internal static TbRxClass* GetIwClass(IwObject* self)
    {
        TbRxClass* result;
        result = lph();
        return result;
    }

    /// <summary>
    /// MqObject values never compare, so the answer is always eNotOrderable.
    /// </summary>
    internal static TbRx.Ordering CompareUnsupported(MqObject* self, TbRxObject* other)
    {
        TbRx.Ordering result;
        result = TbRx.Ordering.eNotOrderable;
        return result;
    }

    /// <summary>
    /// Returns 128 for every object.
    /// </summary>
    internal static uint GetDefaultFlags(MqObject* self)
    {
        uint result;
        checked { result = 128u; }
        return result;
    }

    internal static bool TryIntToByte(byte* target, int source)
    {
        bool result;
        ulong value;
        value = (ulong)source;
        // A negative int converted to ulong becomes a huge value (-1 becomes
        // 18446744073709551615), so the sign is tested before the upper bound. For example, 256 is
        // rejected and 255 is written.
        if (source < 0)
        {
            result = false;
        }
        else if (value > 255)
        {
            result = false;
        }
        else
        {
            target[0] = (byte)source;
            result = true;
        }
        return result;
    }

    internal static bool TryIntToSByte(sbyte* target, int source)
    {
        bool result;
        int value;
        value = source;
        // Accepts -128 through 127: -129 returns false, and -128 is written.
        if (value < (-128) || value > 127)
        {
            result = false;
        }
        else
        {
            checked { target[0] = (sbyte)source; }
            result = true;
        }
        return result;
    }

    internal static bool TryIntToUShort(ushort* target, int source)
    {
        bool result;
        ulong value;
        value = (ulong)source;
        // Negatives are rejected first for the same reason as in TryIntToByte. The accepted range
        // is 0 to 65535, so 70000 fails.
        if (source < 0)
        {
            result = false;
        }
        else if (value > ushort.MaxValue)
        {
            result = false;
        }
        else
        {
            target[0] = (ushort)source;
            result = true;
        }
        return result;
    }

    internal static bool TryIntToShort(short* target, int source)
    {
        bool result;
        int value;
        value = source;
        // Accepts -32768 through 32767, so 40000 returns false.
        if (value < short.MinValue || value > short.MaxValue)
        {
            result = false;
        }
        else
        {
            checked { target[0] = (short)source; }
            result = true;
        }
        return result;
    }

    internal static bool TryIntToUInt(uint* target, int source)
    {
        bool result;
        ulong value;
        value = (ulong)source;
        // Only the sign check can fail here, because every non-negative int is at most
        // uint.MaxValue.
        if (source < 0)
        {
            result = false;
        }
        else if (value > uint.MaxValue)
        {
            result = false;
        }
        else
        {
            target[0] = (uint)source;
            result = true;
        }
        return result;
    }

    internal static bool TryIntToULong(ulong* target, int source)
    {
        bool result;
        ulong value;
        value = (ulong)source;
        // Only negative inputs are rejected. Every other int is written as a ulong.
        if (source < 0)
        {
            result = false;
        }
        else if (value > ulong.MaxValue)
        {
            result = false;
        }
        else
        {
            target[0] = (ulong)source;
            result = true;
        }
        return result;
    }

    internal static bool TryIntToLong(long* target, int source)
    {
        bool result;
        long value;
        value = source;
        // Every int fits in a long, so this always writes and returns true.
        if (value < long.MinValue || value > long.MaxValue)
        {
            result = false;
        }
        else
        {
            checked { target[0] = source; }
            result = true;
        }
        return result;
    }

    internal static bool TryIntToFloat(float* target, int source)
    {
        bool result;
        int value;
        value = source;
        // The conversion to float rounds once the magnitude passes 2^24. For example, 16777217 is
        // written as 16777216.0f, although the method still returns true.
        if (value < float.MinValue || value > float.MaxValue)
        {
            result = false;
        }
        else
        {
            checked { target[0] = source; }
            result = true;
        }
        return result;
    }

    internal static bool TryIntToDouble(double* target, int source)
    {
        bool result;
        double value;
        // Every int converts to double exactly, so the method always succeeds.
        value = source;
        if (value < double.MinValue || value > double.MaxValue)
        {
            result = false;
        }
        else
        {
            checked { target[0] = source; }
            result = true;
        }
        return result;
    }

    /// <summary>
    /// Every byte fits in an int, so the value is always written.
    /// </summary>
    internal static bool TryByteToInt(int* target, byte source)
    {
        bool result;
        ulong value;
        value = source;
        if (value > int.MaxValue)
        {
            result = false;
        }
        else
        {
            checked { target[0] = source; }
            result = true;
        }
        return result;
    }

    /// <summary>
    /// Widening from sbyte always succeeds and keeps the sign.
    /// </summary>
    internal static bool TrySByteToInt(int* target, sbyte source)
    {
        bool result;
        int value;
        value = source;
        if (value < (int.MinValue) || value > (int.MaxValue))
        {
            result = false;
        }
        else
        {
            checked { target[0] = source; }
            result = true;
        }
        return result;
    }

    /// <summary>
    /// Every ushort (at most 65535) fits in an int.
    /// </summary>
    internal static bool TryUShortToInt(int* target, ushort source)
    {
        bool result;
        ulong value;
        value = source;
        if (value > int.MaxValue)
        {
            result = false;
        }
        else
        {
            checked { target[0] = source; }
            result = true;
        }
        return result;
    }

    /// <summary>
    /// Widening from short always succeeds.
    /// </summary>
    internal static bool TryShortToInt(int* target, short source)
    {
        bool result;
        int value;
        value = source;
        if (value < (int.MinValue) || value > (int.MaxValue))
        {
            result = false;
        }
        else
        {
            checked { target[0] = source; }
            result = true;
        }
        return result;
    }

    /// <summary>
    /// Same logic as TryUIntToInt: values above 2147483647 are rejected.
    /// </summary>
    internal static bool TryUIntToIntStrict(int* target, uint source)
    {
        bool result;
        ulong value;
        value = source;
        if (value > int.MaxValue)
        {
            result = false;
        }
        else
        {
            checked { target[0] = (int)source; }
            result = true;
        }
        return result;
    }

    /// <summary>
    /// Identical to TryIntToInt and always succeeds.
    /// </summary>
    internal static bool TryIntToIntCopy(int* target, int source)
    {
        bool result;
        int value;
        value = source;
        if (value < int.MinValue || value > int.MaxValue)
        {
            result = false;
        }
        else
        {
            checked { target[0] = source; }
            result = true;
        }
        return result;
    }

    /// <summary>
    /// Same rule as TryULongToInt.
    /// </summary>
    internal static bool TryULongToIntChecked(int* target, ulong source)
    {
        bool result;
        ulong value;
        value = source;
        if (value > int.MaxValue)
        {
            result = false;
        }
        else
        {
            checked { target[0] = (int)source; }
            result = true;
        }
        return result;
    }

    /// <summary>
    /// Same bounds as TryLongToInt.
    /// </summary>
    internal static bool TryLongToIntChecked(int* target, long source)
    {
        bool result;
        long value;
        value = source;
        if (value < int.MinValue || value > int.MaxValue)
        {
            result = false;
        }
        else
        {
            checked { target[0] = (int)source; }
            result = true;
        }
        return result;
    }

    /// <summary>
    /// Same bounds and truncation as TryFloatToInt.
    /// </summary>
    internal static bool TryFloatToIntChecked(int* target, float source)
    {
        bool result;
        float value;
        value = source;
        if (value < (-2.147483648E+09) || value > (2.147483648E+09))
        {
            result = false;
        }
        else
        {
            target[0] = (int)(double)source;
            result = true;
        }
        return result;
    }

    /// <summary>
    /// Same bounds and truncation as TryDoubleToInt.
    /// </summary>
    internal static bool TryDoubleToIntChecked(int* target, double source)
    {
        bool result;
        double value;
        value = source;
        if (value < (-2.147483648E+09) || value > (2.147483647E+09))
        {
            result = false;
        }
        else
        {
            target[0] = (int)source;
            result = true;
        }
        return result;
    }

    internal static void ReleaseDocManagerReactor(TbApDocManagerReactor* self)
    {
        NoOpObject((TbRxObject*)(self));
    }
    /// <summary>
    /// Returns the character pointer that pmv gives for the string.
    /// </summary>
    internal static char* GetStringChars(TbString* self)
    {
        char* result = pmv(self);
        return result;
    }

    /// <summary>
    /// Entity lists share the layout of the other lists, with the buffer address in slot 0 and
    /// 8-byte elements.
    /// </summary>
    internal static void ReleaseEntityList(NativeBlock44* self)
    {
        phx(((long*)(self))[0]);
    }

    /// <summary>
    /// The address is buffer + index * 8, computed without a range check.
    /// </summary>
    internal static TbDbEntity** GetEntityAt(NativeBlock44* self, int index)
    {
        TbDbEntity** pointer = (TbDbEntity**)(((long*)(self))[0] + index * 8L);
        return pointer;
    }

    internal static TbDbEntity** ToEntityPointer(TbDbEntity** _Val)
    {
        TbDbEntity** result;
        result = _Val;
        return result;
    }

    /// <summary>
    /// memmove of nCount * 8 bytes, which tolerates overlapping ranges.
    /// </summary>
    internal static void MoveEntities(TbDbEntity** pDest, ulong nBufLen, TbDbEntity** pSource, ulong nCount)
    {
        memmove((void*)(pDest), (void*)(pSource), nCount * 8ul);
    }

    /// <summary>
    /// memcpy of nCount * 8 bytes. The two ranges must be disjoint.
    /// </summary>
    internal static void CopyEntities(TbDbEntity** pDest, ulong nBufLen, TbDbEntity** pSource, ulong nCount)
    {
        memcpy((void*)(pDest), (void*)(pSource), nCount * 8ul);
    }
}
