/*
 * Bridges native database and geometry structures to Grasshopper goo objects. Most functions take
 * a raw pointer, reinterpret it as a handle type, fetch the managed goo through a short-named
 * accessor such as kur, ktb or kpw, and then read, write or compare that goo's Value. Setters turn
 * native geometry into RhinoCommon values with cli_cast, and getters turn them back with ge_cast.
 * Object ids and handles are handled as 8-byte slots read and written through long pointers, and
 * id arrays as blocks whose first 8 bytes hold the element pointer. Release functions pass through
 * chains of narrowing casts, and GCHandle slots are zeroed after being freed.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;

using Grasshopper.Kernel.Types;

using Rhino.Geometry;

using Quavevia.Grasshopper.Types;

using Belvavia;

internal partial class Module1
{

    /// <summary>
    /// Adds kgi to the current AppDomain's AssemblyResolve event. There is no guard against
    /// repeats, so each call adds another subscription and the event then invokes kgi once per
    /// call. Call it once per domain.
    /// </summary>
    internal static unsafe void SubscribeAssemblyResolve()
    {
        AppDomain domain = AppDomain.CurrentDomain;
        ResolveEventHandler handler = kgi;
        domain.AssemblyResolve += handler;
        return;
    }

    /// <summary>
    /// Reinterprets the track-info pointer as a TbRxTextString pointer and passes it to phz. This
    /// only works while a TbRxTextString sits at the start of the track-info memory.
    /// </summary>
    internal static unsafe void ReleaseTrackInfo(GhRxApp.TrackInfo* trackInfo)
    {
        phz((TbRxTextString*)trackInfo);
    }

    /// <summary>
    /// Returns the same pointer it was given; no id is copied here.
    /// </summary>
    internal static unsafe TbDbObjectId* CopyObjectId(TbDbObjectId* _Val)
    {
        TbDbObjectId* tVal = _Val;
        return tVal;
    }

    /// <summary>
    /// Copies nCount ids of 8 bytes each, so 3 ids move 24 bytes. The byte count comes from nCount
    /// alone. memmove allows the source and destination ranges to overlap.
    /// </summary>
    internal static unsafe void MoveObjectIds(TbDbObjectId* pDest, ulong nBufLen, TbDbObjectId* pSource, ulong nCount)
    {
        memmove((void*)pDest, (void*)pSource, nCount * 8);
        return;
    }

    /// <summary>
    /// Same 8-bytes-per-id copy as MoveObjectIds, but memcpy requires the source and destination
    /// ranges not to overlap; use MoveObjectIds when they might.
    /// </summary>
    internal static unsafe void CopyObjectIds(TbDbObjectId* pDest, ulong nBufLen, TbDbObjectId* pSource, ulong nCount)
    {
        memcpy((void*)pDest, (void*)pSource, nCount * 8);
        return;
    }

    /// <summary>
    /// Returns a pointer to the larger int rather than its value. _Right is picked only when *_Left
    /// &lt; *_Right, so ties return _Left: for 5 and 5 the result is _Left.
    /// </summary>
    internal static unsafe int* MaxInt(int* _Left, int* _Right)
    {
        int* larger;
        if (*_Left < *_Right)
        {
            larger = _Right;
        }
        else
        {
            larger = _Left;
        }

        int* tT = larger;
        return tT;
    }

    /// <summary>
    /// Zeroes the id's 8-byte slot. IsNullObjectId treats exactly this zero value as the null id.
    /// </summary>
    internal static unsafe TbDbObjectId* ClearObjectId(TbDbObjectId* objectId)
    {
        *(long*)objectId = 0L;
        return objectId;
    }

    /// <summary>
    /// No conversion happens; the same memory is viewed as a _GUID. This relies on the two
    /// structures sharing one layout.
    /// </summary>
    internal static unsafe _GUID* UuidToGuid(TbDbUUID* uuid)
    {
        _GUID* result = (_GUID*)uuid;
        return result;
    }

    /// <summary>
    /// This overload is picked when the caller passes an entity pointer-to-pointer. It forwards
    /// every argument unchanged to tbdbOpenTbDbEntity and returns its status.
    /// </summary>
    internal static unsafe ErrorStatus tbdbOpenObject(TbDbEntity** pEnt, TbDbObjectId id, TbDb.OpenMode mode, [MarshalAs(UnmanagedType.U1)] bool openErased)
    {
        ErrorStatus tM = tbdbOpenTbDbEntity(pEnt, id, mode, openErased);
        return tM;
    }

    /// <summary>
    /// Stores what kii returns for the host application services in the first 8 bytes of
    /// workingDatabase, then passes pDatabase to piu. ReleaseWorkingDatabase hands that stored
    /// value back to piu, so the two calls must be paired and this one must run first.
    /// </summary>
    internal static unsafe TbDbWorkingDatabase* InitWorkingDatabase(TbDbWorkingDatabase* workingDatabase, TbDbDatabase* pDatabase)
    {
        *(long*)workingDatabase = (long)kii(tbdbHostApplicationServices());
        piu(tbdbHostApplicationServices(), pDatabase);
        return workingDatabase;
    }

    /// <summary>
    /// Reads the value saved by InitWorkingDatabase from the first 8 bytes and passes it back to
    /// piu. If InitWorkingDatabase has not run, whatever those bytes hold is used instead.
    /// </summary>
    internal static unsafe void ReleaseWorkingDatabase(TbDbWorkingDatabase* workingDatabase)
    {
        piu(tbdbHostApplicationServices(), (TbDbDatabase*)(*(long*)workingDatabase));
        return;
    }

    /// <summary>
    /// The block's first 8 bytes hold the pointer to its id buffer. This returns that pointer,
    /// which is where element 0 lives.
    /// </summary>
    internal static unsafe TbDbObjectId* FirstElement(NativeBlock46* array)
    {
        TbDbObjectId* result = *(TbDbObjectId**)array;
        return result;
    }

    /// <summary>
    /// khm is called with the value and a start position. Any result other than -1 counts as found,
    /// so a match at position 0 also returns true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ContainsFrom(NativeBlock46* array, TbDbObjectId* value, int start)
    {
        bool result;
        if (khm(array, value, start) != -1)
        {
            result = true;
        }
        else
        {
            result = false;
        }

        return result;
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static unsafe TbDbObjectId* PassThroughObjectId(TbDbObjectId* _Arg)
    {
        TbDbObjectId* tArg = _Arg;
        return tArg;
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static unsafe TbDbObjectId* IdentityObjectId(TbDbObjectId* _Val)
    {
        TbDbObjectId* tVal = _Val;
        return tVal;
    }

    /// <summary>
    /// Reads the first 8 bytes of the object id as a stub pointer. A cleared id (see ClearObjectId)
    /// therefore yields a null stub.
    /// </summary>
    internal static unsafe TbDbStub* GetStub(TbDbObjectId* objectId)
    {
        TbDbStub* result = *(TbDbStub**)objectId;
        return result;
    }

    internal static unsafe TbRxObject* AsObject(TbRxObject* obj)
    {
        return obj;
    }

    /// <summary>
    /// Goes through NoOpObject, so no work is done for the reactor.
    /// </summary>
    internal static unsafe void NotifyObjectReactor(TbRxEventReactor* reactor)
    {
        NoOpObject((TbRxObject*)reactor);
    }

    /// <summary>
    /// Has an empty body. The Release*Goo chains below end here.
    /// </summary>
    internal static unsafe void NoOpObject(TbRxObject* obj)
    {
        return;
    }

    /// <summary>
    /// Same forwarding as the entity overload above, but for plain database objects through
    /// tbdbOpenTbDbObject. Overload resolution picks between the two by the pointer type of the
    /// first argument.
    /// </summary>
    internal static unsafe ErrorStatus tbdbOpenObject(TbDbObject** pObj, TbDbObjectId id, TbDb.OpenMode mode, [MarshalAs(UnmanagedType.U1)] bool openErased)
    {
        ErrorStatus tM = tbdbOpenTbDbObject(pObj, id, mode, openErased);
        return tM;
    }

    /// <summary>
    /// Stores the ulong in the handle's 8-byte slot as a long. In the default unchecked context the
    /// bits carry over unchanged, so ulong.MaxValue is stored as -1. The handle pointer is returned
    /// so calls can be chained.
    /// </summary>
    internal static unsafe TbDbHandle* SetHandle(TbDbHandle* handle, ulong value)
    {
        *(long*)handle = (long)value;
        return handle;
    }

    /// <summary>
    /// Reverses SetHandle's cast: a stored -1 reads back as ulong.MaxValue, so any ulong
    /// round-trips unchanged.
    /// </summary>
    internal static unsafe ulong GetHandle(TbDbHandle* handle)
    {
        ulong result = (ulong)(*(long*)handle);
        return result;
    }

    /// <summary>
    /// True only when all 8 bytes of the id are zero, the state ClearObjectId leaves behind.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsNullObjectId(TbDbObjectId* objectId)
    {
        bool result;
        if (*(long*)objectId == 0L)
        {
            result = true;
        }
        else
        {
            result = false;
        }

        return result;
    }

    /// <summary>
    /// Placement delete with an empty body. Memory obtained through PlacementAllocate is owned by
    /// whoever supplied _Where.
    /// </summary>
    internal static unsafe void delete(void* pointer, void* place, __clr_placement_new_t tag)
    {
        return;
    }

    /// <summary>
    /// Placement allocation: it allocates nothing and returns _Where unchanged, so the caller must
    /// supply at least size bytes.
    /// </summary>
    internal static unsafe void* PlacementAllocate(ulong size, void* _Where, __clr_placement_new_t tag)
    {
        void* tWhere = _Where;
        return tWhere;
    }

    /// <summary>
    /// Passes the byte count to piq and returns its result. Release that memory with Free or
    /// FreeMemory, both of which call pit.
    /// </summary>
    internal static unsafe void* Allocate(ulong s)
    {
        void* result;
        void* tMalloc = piq((s));
        result = tMalloc;
        return result;
    }

    internal static unsafe void Free(void* p)
    {
        pit((p));
    }

    internal static unsafe void ReleaseDatabase(GhDbDatabase* database)
    {
        pis((TbDbDatabase*)database);
    }

    /// <summary>
    /// Does the same as Free: the pointer is passed to pit.
    /// </summary>
    internal static unsafe void FreeMemory(void* p)
    {
        pit((p));
    }

    /// <summary>
    /// Pointer arithmetic counts in TbDbObjectId units, so index 2 lands 16 bytes past the buffer
    /// start. The index is not compared with any length, so callers must keep it in range.
    /// </summary>
    internal static unsafe TbDbObjectId* ElementAt(NativeBlock46* array, int index)
    {
        TbDbObjectId* result = *(TbDbObjectId**)array + index;
        return result;
    }

    /// <summary>
    /// Passes the buffer pointer stored in the block's first 8 bytes to phx, as a long. The block
    /// itself stays where it is.
    /// </summary>
    internal static unsafe void ReleaseBuffer(NativeBlock46* array)
    {
        phx(*(long*)array);
    }

    /// <summary>
    /// Reinterprets the box as a NativeHandle17 and returns kuz's status for storing pObject.
    /// </summary>
    internal static unsafe ErrorStatus SetBoxObject(GhRxImpBox* box, TbRxObject* pObject)
    {
        ErrorStatus result = kuz((NativeHandle17*)box, pObject);
        return result;
    }

    internal static unsafe ErrorStatus GetBoxValue(GhRxImpBox* box, TbGeBox* pValue)
    {
        ErrorStatus result = ErrorStatus.eOk;
        return result;
    }

    internal static unsafe ErrorStatus GetBoxValuePointer(GhRxImpBox* box, TbGeBox** pValue)
    {
        ErrorStatus result = ErrorStatus.eOk;
        return result;
    }

    /// <summary>
    /// Release goes from the imp box to a NativeHandle04 view and then to kiu on the NativeHandle17
    /// view.
    /// </summary>
    internal static unsafe void ReleaseImpBox(GhRxImpBox* box)
    {
        ReleaseBox((NativeHandle04*)box);
    }

    internal static unsafe void ReleaseBox(NativeHandle04* box)
    {
        kiu((NativeHandle17*)box);
    }

    /// <summary>
    /// Wrapper-level release chain: box to geometric goo to goo to NoOpObject. None of these steps
    /// frees anything itself.
    /// </summary>
    internal static unsafe void ReleaseBoxGoo(GhRxBox* box)
    {
        ReleaseGeometricGoo((GhRxGeometricGoo*)box);
    }

    internal static unsafe void ReleaseGeometricGoo(GhRxGeometricGoo* goo)
    {
        ReleaseGoo((GhRxGoo*)goo);
    }

    internal static unsafe void ReleaseGoo(GhRxGoo* goo)
    {
        NoOpObject((TbRxObject*)goo);
    }

    /// <summary>
    /// kiy views pOther as a boolean wrapper and yields null when it is not one; in that case the
    /// result is false. Otherwise both goo Values are compared, so two wrappers holding true are
    /// equal even though they are different objects.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EqualsBoolean(GhRxImpBoolean* impBoolean, TbRxObject* pOther)
    {
        bool result;
        GhRxBoolean* tRxBoolean = kiy(pOther);
        if (!(tRxBoolean == null) && ((GH_Goo<bool>)GetBooleanValue(impBoolean)).Value == ((GH_Goo<bool>)GetBooleanValue((GhRxImpBoolean*)tRxBoolean)).Value)
        {
            result = true;
        }
        else
        {
            result = false;
        }

        return result;
    }

    /// <summary>
    /// Returns the GH_Boolean goo that kur reaches from the native handle. The setters below modify
    /// that goo in place.
    /// </summary>
    internal static unsafe GH_Boolean GetBooleanValue(GhRxImpBoolean* impBoolean)
    {
        GH_Boolean result = kur((NativeHandle16*)impBoolean);
        return result;
    }

    /// <summary>
    /// GH_Boolean is a class, so assigning Value here changes the goo held behind impBoolean rather
    /// than a copy. This always reports eOk.
    /// </summary>
    internal static unsafe ErrorStatus SetBooleanValue(GhRxImpBoolean* impBoolean, [MarshalAs(UnmanagedType.U1)] bool value)
    {
        ((GH_Goo<bool>)GetBooleanValue((GhRxImpBoolean*)impBoolean)).Value = value;
        ErrorStatus result = ErrorStatus.eOk;
        return result;
    }

    /// <summary>
    /// Writes the current Value through the caller's pointer, so value must point to writable
    /// memory.
    /// </summary>
    internal static unsafe ErrorStatus GetBooleanOut(GhRxImpBoolean* impBoolean, bool* value)
    {
        *value = ((GH_Goo<bool>)GetBooleanValue((GhRxImpBoolean*)impBoolean)).Value;
        ErrorStatus result = ErrorStatus.eOk;
        return result;
    }

    internal static unsafe void ReleaseBoolean(GhRxBoolean* rxBoolean)
    {
        ReleaseGoo((GhRxGoo*)rxBoolean);
    }

    /// <summary>
    /// Chains through the ObjectLevel4 and ObjectLevel5 views down to kwb, then returns target so
    /// assignments can be chained.
    /// </summary>
    internal static unsafe ClassObject* CopyAssignBoolean(ClassObject* target, ClassObject* source)
    {
        CopyAssignBooleanBase((ObjectLevel4*)target, (ObjectLevel4*)source);
        return target;
    }

    internal static unsafe ObjectLevel4* CopyAssignBooleanBase(ObjectLevel4* target, ObjectLevel4* source)
    {
        kwb((ObjectLevel5*)target, (ObjectLevel5*)source);
        return target;
    }

    /// <summary>
    /// Same pattern as GetBooleanValue, for an int goo reached through kum.
    /// </summary>
    internal static unsafe GH_Integer GetIntegerGoo(GhRxImpInteger* impInteger)
    {
        GH_Integer result = kum((NativeHandle25*)impInteger);
        return result;
    }

    /// <summary>
    /// kjm yields null unless pOther is an integer wrapper, and null gives false. Otherwise the two
    /// int Values are compared exactly, so 3 and 3 are equal.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EqualsInteger(GhRxImpInteger* impInteger, TbRxObject* pOther)
    {
        bool result;
        GhRxInteger* tRxInteger = kjm(pOther);
        if (!(tRxInteger == null) && ((GH_Goo<int>)GetIntegerGoo(impInteger)).Value == ((GH_Goo<int>)GetIntegerGoo((GhRxImpInteger*)tRxInteger)).Value)
        {
            result = true;
        }
        else
        {
            result = false;
        }

        return result;
    }

    /// <summary>
    /// Modifies the shared GH_Integer in place and always reports eOk.
    /// </summary>
    internal static unsafe ErrorStatus SetIntegerValue(GhRxImpInteger* impInteger, int value)
    {
        ((GH_Goo<int>)GetIntegerGoo((GhRxImpInteger*)impInteger)).Value = value;
        ErrorStatus result = ErrorStatus.eOk;
        return result;
    }

    internal static unsafe ErrorStatus GetIntegerOut(GhRxImpInteger* impInteger, int* value)
    {
        *value = ((GH_Goo<int>)GetIntegerGoo((GhRxImpInteger*)impInteger)).Value;
        ErrorStatus result = ErrorStatus.eOk;
        return result;
    }

    internal static unsafe void ReleaseInteger(GhRxInteger* rxInteger)
    {
        ReleaseGoo((GhRxGoo*)rxInteger);
    }

    /// <summary>
    /// Copy-assign goes three levels down, ObjectBase to ObjectLevel1 to ReactorObject, and ends in
    /// kwe on the HandleObject view. Every level returns target.
    /// </summary>
    internal static unsafe ObjectBase* CopyAssignIntegerBase(ObjectBase* target, ObjectBase* source)
    {
        CopyAssignIntegerDerived((ObjectLevel1*)target, (ObjectLevel1*)source);
        return target;
    }

    internal static unsafe ObjectLevel1* CopyAssignIntegerDerived(ObjectLevel1* target, ObjectLevel1* source)
    {
        CopyAssignIntegerRoot((ReactorObject*)target, (ReactorObject*)source);
        return target;
    }

    internal static unsafe ReactorObject* CopyAssignIntegerRoot(ReactorObject* target, ReactorObject* source)
    {
        kwe((HandleObject*)target, (HandleObject*)source);
        return target;
    }

    /// <summary>
    /// Returns the GH_Number goo reached through kuh.
    /// </summary>
    internal static unsafe GH_Number GetNumberGoo(GhRxImpNumber* impNumber)
    {
        GH_Number result = kuh((NativeHandle27*)impNumber);
        return result;
    }

    /// <summary>
    /// kkb yields null for non-number objects, and null gives false. Values are compared with
    /// double ==, so two goos both holding NaN compare unequal, while 0.0 and -0.0 compare equal.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EqualsNumber(GhRxImpNumber* impNumber, TbRxObject* pOther)
    {
        bool result;
        GhRxNumber* tRxNumber = kkb(pOther);
        if (!(tRxNumber == null) && ((GH_Goo<double>)GetNumberGoo(impNumber)).Value == ((GH_Goo<double>)GetNumberGoo((GhRxImpNumber*)tRxNumber)).Value)
        {
            result = true;
        }
        else
        {
            result = false;
        }

        return result;
    }

    /// <summary>
    /// Modifies the shared GH_Number in place and always reports eOk.
    /// </summary>
    internal static unsafe ErrorStatus SetNumberValue(GhRxImpNumber* impNumber, double value)
    {
        ((GH_Goo<double>)GetNumberGoo((GhRxImpNumber*)impNumber)).Value = value;
        ErrorStatus result = ErrorStatus.eOk;
        return result;
    }

    internal static unsafe ErrorStatus GetNumberOut(GhRxImpNumber* impNumber, double* value)
    {
        *(double*)value = ((GH_Goo<double>)GetNumberGoo(impNumber)).Value;
        ErrorStatus result = ErrorStatus.eOk;
        return result;
    }

    internal static unsafe void ReleaseNumber(GhRxNumber* rxNumber)
    {
        ReleaseGoo((GhRxGoo*)rxNumber);
    }

    /// <summary>
    /// Returns the GH_String goo reached through kuc.
    /// </summary>
    internal static unsafe GH_String GetStringGoo(GhRxImpString* impString)
    {
        GH_String result = kuc((NativeHandle30*)impString);
        return result;
    }

    /// <summary>
    /// kkn yields null for non-string objects, and null gives false. string.Compare is
    /// culture-sensitive and returns 0 when both Values are null, so two empty goos count as equal,
    /// while null against "" does not.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EqualsString(GhRxImpString* impString, TbRxObject* pOther)
    {
        bool result = false;
        GhRxString* tRxString = kkn(pOther);
        if (tRxString != null)
        {
            string otherValue = ((GH_Goo<string>)GetStringGoo((GhRxImpString*)tRxString)).Value;
            if (string.Compare(((GH_Goo<string>)GetStringGoo((GhRxImpString*)impString)).Value, otherValue) == 0)
            {
                result = true;
            }
        }

        return result;
    }

    /// <summary>
    /// Builds a managed string from pValue, reading characters up to the first null terminator, so
    /// pValue must be terminated.
    /// </summary>
    internal static unsafe ErrorStatus SetStringValue(GhRxImpString* impString, char* pValue)
    {
        ((GH_Goo<string>)GetStringGoo(impString)).Value = new string(pValue);
        ErrorStatus result = ErrorStatus.eOk;
        return result;
    }

    internal static unsafe void ReleaseString(GhRxString* rxString)
    {
        ReleaseGoo((GhRxGoo*)rxString);
    }

    /// <summary>
    /// Returns the GH_Vector goo reached through ktx.
    /// </summary>
    internal static unsafe GH_Vector GetVectorGoo(GhRxImpVector* impVector)
    {
        GH_Vector result = ktx((NativeHandle34*)impVector);
        return result;
    }

    /// <summary>
    /// kkz yields null for non-vector objects, and null gives false. Vector3d == compares the three
    /// components exactly, with no tolerance.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EqualsVector(GhRxImpVector* impVector, TbRxObject* pOther)
    {
        bool result = false;
        GhRxVector* tRxVector = kkz(pOther);
        if (tRxVector != null)
        {
            Vector3d otherValue = ((GH_Goo<Vector3d>)GetVectorGoo((GhRxImpVector*)tRxVector)).Value;
            if (((GH_Goo<Vector3d>)GetVectorGoo((GhRxImpVector*)impVector)).Value == otherValue)
            {
                result = true;
            }
        }

        return result;
    }

    /// <summary>
    /// cli_cast turns the native vector into a Vector3d value, which then replaces the goo's Value
    /// in place.
    /// </summary>
    internal static unsafe ErrorStatus SetVectorValue(GhRxImpVector* impVector, TbGeVector3d* value)
    {
        GH_Vector vectorGoo = GetVectorGoo((GhRxImpVector*)impVector);
        Vector3d value2 = cli_cast(value);
        ((GH_Goo<Vector3d>)vectorGoo).Value = value2;
        ErrorStatus result = ErrorStatus.eOk;
        return result;
    }

    internal static unsafe void ReleaseVector(GhRxVector* rxVector)
    {
        ReleaseGoo((GhRxGoo*)rxVector);
    }

    /// <summary>
    /// kll yields null for non-point objects, and null gives false. Both goos are reached through
    /// ktn, and their Point3d values are compared component by component with no tolerance.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool EqualsPoint(GhRxImpPoint* impPoint, TbRxObject* pOther)
    {
        bool result = false;
        GhRxPoint* tRxPoint = kll(pOther);
        if (tRxPoint != null)
        {
            Point3d otherValue = ktn((NativeHandle29*)tRxPoint).Value;
            if (ktn((NativeHandle29*)impPoint).Value == otherValue)
            {
                result = true;
            }
        }

        return result;
    }

    /// <summary>
    /// cli_cast turns the native point into a Point3d, which then replaces the value of the
    /// GH_Point that ktn returns.
    /// </summary>
    internal static unsafe ErrorStatus SetPointValue(GhRxImpPoint* impPoint, TbGePoint3d* value)
    {
        GH_Point pointGoo = ktn((NativeHandle29*)impPoint);
        Point3d value2 = cli_cast(value);
        pointGoo.Value = value2;
        ErrorStatus result = ErrorStatus.eOk;
        return result;
    }

    /// <summary>
    /// Narrows to NativeHandle13 and then releases through klv on the NativeHandle29 view.
    /// </summary>
    internal static unsafe void ReleasePointImp(GhRxImpPoint* impPoint)
    {
        ReleasePointBase((NativeHandle13*)impPoint);
    }

    internal static unsafe void ReleasePointBase(NativeHandle13* impPoint)
    {
        klv((NativeHandle29*)impPoint);
    }

    internal static unsafe void ReleasePoint(GhRxPoint* rxPoint)
    {
        ReleaseGeometricGoo((GhRxGeometricGoo*)rxPoint);
    }

    /// <summary>
    /// Converts the native curve with cli_cast and stores the result in the GH_Curve that ktb
    /// returns. A null conversion result is stored as-is.
    /// </summary>
    internal static unsafe ErrorStatus SetCurveValue(GhRxImpCurve* impCurve, TbGeCurve3d* pValue)
    {
        GH_Curve curveGoo = ktb((NativeHandle19*)impCurve);
        Curve value = cli_cast(pValue);
        curveGoo.Value = value;
        ErrorStatus result = ErrorStatus.eOk;
        return result;
    }

    /// <summary>
    /// An empty goo returns eNullObjectPointer and leaves *pValue untouched, so callers should
    /// check the status before reading it. Otherwise *pValue receives ge_cast of the stored curve.
    /// </summary>
    internal static unsafe ErrorStatus GetCurveValue(GhRxImpCurve* impCurve, TbGeCurve3d** pValue)
    {
        Curve tCurve = null;
        tCurve = ktb((NativeHandle19*)impCurve).Value;
        ErrorStatus status;
        if ((object)tCurve == null)
        {
            status = ErrorStatus.eNullObjectPointer;
        }
        else
        {
            *pValue = ge_cast(tCurve);
            status = ErrorStatus.eOk;
        }

        ErrorStatus result = status;
        return result;
    }

    /// <summary>
    /// Narrows to NativeHandle06 and then releases through kmf.
    /// </summary>
    internal static unsafe void ReleaseCurveImp(GhRxImpCurve* impCurve)
    {
        ReleaseCurveBase((NativeHandle06*)impCurve);
    }

    internal static unsafe void ReleaseCurveBase(NativeHandle06* impCurve)
    {
        kmf((NativeHandle19*)impCurve);
    }

    internal static unsafe void ReleaseCurve(GhRxCurve* rxCurve)
    {
        ReleaseGeometricGoo((GhRxGeometricGoo*)rxCurve);
    }

    /// <summary>
    /// plh always runs. Bit 0 of flags decides whether delete is also called with 16 for the
    /// entity. With flags 1 both steps run; with flags 0 or 2 only plh runs.
    /// </summary>
    internal static unsafe void* DeleteExternalEntity(TbGeExternalEntity3d* entity, uint flags)
    {
        plh((entity));
        if ((flags & 1) != 0u)
        {
            delete((void*)entity, 16);
        }

        void* result = entity;
        return result;
    }

    /// <summary>
    /// Same flag rule as DeleteExternalEntity, with plc in place of plh.
    /// </summary>
    internal static unsafe void* DeleteCurve(TbGeCurve3d* curve, uint flags)
    {
        plc((curve));
        if ((flags & 1) != 0u)
        {
            delete((void*)curve, 16);
        }

        void* result = curve;
        return result;
    }

    /// <summary>
    /// Same pattern as SetCurveValue, using the GH_Brep that ksp returns.
    /// </summary>
    internal static unsafe ErrorStatus SetBrepValue(GhRxImpBrep* impBrep, TbGeBrepEnt* pValue)
    {
        GH_Brep brepGoo = ksp((NativeHandle18*)impBrep);
        Brep value = cli_cast(pValue);
        brepGoo.Value = value;
        ErrorStatus result = ErrorStatus.eOk;
        return result;
    }

    /// <summary>
    /// Returns eNullObjectPointer for an empty GH_Brep and leaves *pValue unwritten. Otherwise
    /// *pValue receives ge_cast of the brep.
    /// </summary>
    internal static unsafe ErrorStatus GetBrepValue(GhRxImpBrep* impBrep, TbGeBrepEnt** pValue)
    {
        Brep tBrep = null;
        tBrep = ksp((NativeHandle18*)impBrep).Value;
        ErrorStatus status;
        if ((object)tBrep == null)
        {
            status = ErrorStatus.eNullObjectPointer;
        }
        else
        {
            *pValue = ge_cast(tBrep);
            status = ErrorStatus.eOk;
        }

        ErrorStatus result = status;
        return result;
    }

    /// <summary>
    /// Narrows to NativeHandle05 and then releases through kmr.
    /// </summary>
    internal static unsafe void ReleaseBrepImp(GhRxImpBrep* impBrep)
    {
        ReleaseBrepBase((NativeHandle05*)impBrep);
    }

    internal static unsafe void ReleaseBrepBase(NativeHandle05* impBrep)
    {
        kmr((NativeHandle18*)impBrep);
    }

    internal static unsafe void ReleaseBrep(GhRxBrep* rxBrep)
    {
        ReleaseGeometricGoo((GhRxGeometricGoo*)rxBrep);
    }

    /// <summary>
    /// Converts with cli_cast and writes through the GH_GeometricGoo&lt;Mesh&gt; view of the goo
    /// that ksd returns.
    /// </summary>
    internal static unsafe ErrorStatus SetMeshValue(GhRxImpMesh* impMesh, TbGeMesh* pValue)
    {
        GH_Mesh meshGoo = ksd((NativeHandle26*)impMesh);
        Mesh value = cli_cast(pValue);
        ((GH_GeometricGoo<Mesh>)meshGoo).Value = value;
        ErrorStatus result = ErrorStatus.eOk;
        return result;
    }

    /// <summary>
    /// Returns eNullObjectPointer when the mesh goo is empty, and *pValue stays as it was.
    /// Otherwise *pValue receives ge_cast of the mesh.
    /// </summary>
    internal static unsafe ErrorStatus GetMeshValue(GhRxImpMesh* impMesh, TbGeMesh** pValue)
    {
        Mesh tMesh = null;
        tMesh = ((GH_GeometricGoo<Mesh>)ksd((NativeHandle26*)impMesh)).Value;
        ErrorStatus status;
        if ((object)tMesh == null)
        {
            status = ErrorStatus.eNullObjectPointer;
        }
        else
        {
            *pValue = ge_cast(tMesh);
            status = ErrorStatus.eOk;
        }

        ErrorStatus result = status;
        return result;
    }

    /// <summary>
    /// Narrows to NativeHandle11 and then releases through knb.
    /// </summary>
    internal static unsafe void ReleaseMeshImp(GhRxImpMesh* impMesh)
    {
        ReleaseMeshBase((NativeHandle11*)impMesh);
    }

    internal static unsafe void ReleaseMeshBase(NativeHandle11* impMesh)
    {
        knb((NativeHandle26*)impMesh);
    }

    internal static unsafe void ReleaseMesh(GhRxMesh* rxMesh)
    {
        ReleaseGeometricGoo((GhRxGeometricGoo*)rxMesh);
    }

    internal static unsafe ErrorStatus SetSurfaceValue(GhRxImpSurface* impSurface, TbGeBrepSurface* pValue)
    {
        ErrorStatus result = ErrorStatus.eOk;
        return result;
    }

    /// <summary>
    /// The status depends only on whether the goo reached through krr holds a value. pValue is
    /// never written here, so even on eOk the caller's pointer keeps its old content.
    /// </summary>
    internal static unsafe ErrorStatus GetSurfaceValue(GhRxImpSurface* impSurface, TbGeBrepSurface** pValue)
    {
        ErrorStatus status;
        if ((object)krr((NativeHandle32*)impSurface).Value == null)
        {
            status = ErrorStatus.eNullObjectPointer;
        }
        else
        {
            status = ErrorStatus.eOk;
        }

        ErrorStatus result = status;
        return result;
    }

    /// <summary>
    /// Narrows to NativeHandle15 and then releases through knl.
    /// </summary>
    internal static unsafe void ReleaseSurfaceImp(GhRxImpSurface* impSurface)
    {
        ReleaseSurfaceBase((NativeHandle15*)impSurface);
    }

    internal static unsafe void ReleaseSurfaceBase(NativeHandle15* impSurface)
    {
        knl((NativeHandle32*)impSurface);
    }

    internal static unsafe void ReleaseSurface(GhRxSurface* rxSurface)
    {
        ReleaseGeometricGoo((GhRxGeometricGoo*)rxSurface);
    }

    /// <summary>
    /// Returns whatever status setObjectId reports on the goo that krg reaches.
    /// </summary>
    internal static unsafe ErrorStatus SetEntityObjectId(GhRxImpEntity* impEntity, TbDbObjectId value)
    {
        ErrorStatus result = krg((NativeHandle20*)impEntity).setObjectId(value);
        return result;
    }

    /// <summary>
    /// Narrows to NativeHandle07 and then releases through knv.
    /// </summary>
    internal static unsafe void ReleaseEntityImp(GhRxImpEntity* impEntity)
    {
        ReleaseEntityBase((NativeHandle07*)impEntity);
    }

    internal static unsafe void ReleaseEntityBase(NativeHandle07* impEntity)
    {
        knv((NativeHandle20*)impEntity);
    }

    internal static unsafe void ReleaseEntity(GhRxEntity* rxEntity)
    {
        ReleaseGeometricGoo((GhRxGeometricGoo*)rxEntity);
    }

    /// <summary>
    /// Text and hatch imps are released as entity imps, which relies on an entity imp sitting at
    /// the start of their memory.
    /// </summary>
    internal static unsafe void ReleaseTextImp(GhRxImpText* impText)
    {
        ReleaseEntityImp((GhRxImpEntity*)impText);
    }

    internal static unsafe void ReleaseHatchImp(GhRxImpHatch* impHatch)
    {
        ReleaseEntityImp((GhRxImpEntity*)impHatch);
    }

    /// <summary>
    /// Forwards to kqw and returns its status for adding pObject to the group.
    /// </summary>
    internal static unsafe ErrorStatus AddGroupObject(GhRxImpGeometryGroup* impGroup, TbRxObject* pObject)
    {
        ErrorStatus result = kqw((NativeHandle23*)impGroup, pObject);
        return result;
    }

    /// <summary>
    /// Forwards to kqv, which looks an object up by its class. The status reports whether pObject
    /// was filled.
    /// </summary>
    internal static unsafe ErrorStatus GetGroupObjectByClass(GhRxImpGeometryGroup* impGroup, TbRxClass* pClass, TbRxObject** pObject)
    {
        ErrorStatus result = kqv((NativeHandle23*)impGroup, pClass, pObject);
        return result;
    }

    /// <summary>
    /// The list's int Count is cast to uint, so an empty group gives 0.
    /// </summary>
    internal static unsafe uint GetGroupCount(GhRxImpGeometryGroup* impGroup)
    {
        uint result = (uint)kqu((NativeHandle23*)impGroup).Objects.Count;
        return result;
    }

    /// <summary>
    /// Only the upper bound is checked: with 3 objects, index 3 gives eInvalidIndex and index 2
    /// reads the third object. kph then fills pObject from that list entry, and its status is
    /// returned.
    /// </summary>
    internal static unsafe ErrorStatus GetGroupObject(GhRxImpGeometryGroup* impGroup, int index, GhRxGoo** pObject)
    {
        List<IGH_GeometricGoo> t_objs;
        ErrorStatus status;
        if (index >= kqu((NativeHandle23*)impGroup).Objects.Count)
        {
            status = ErrorStatus.eInvalidIndex;
        }
        else
        {
            t_objs = kqu((NativeHandle23*)impGroup).Objects;
            status = kph(pObject, t_objs[index]);
        }

        ErrorStatus result = status;
        return result;
    }

    /// <summary>
    /// Narrows to NativeHandle10 and then releases through kol.
    /// </summary>
    internal static unsafe void ReleaseGroupImp(GhRxImpGeometryGroup* impGroup)
    {
        ReleaseGroupBase((NativeHandle10*)impGroup);
    }

    internal static unsafe void ReleaseGroupBase(NativeHandle10* impGroup)
    {
        kol((NativeHandle23*)impGroup);
    }

    internal static unsafe void ReleaseGroup(GhRxGeometryGroup* rxGroup)
    {
        ReleaseGeometricGoo((GhRxGeometricGoo*)rxGroup);
    }

    /// <summary>
    /// Forwards to kqk and returns its status for adding pObject to the SubD.
    /// </summary>
    internal static unsafe ErrorStatus AddSubDObject(GhRxImpSubDMesh* impSubD, TbRxObject* pObject)
    {
        ErrorStatus result = kqk((NativeHandle31*)impSubD, pObject);
        return result;
    }

    /// <summary>
    /// Converts with cli_cast and stores the result in the GH_SubD that kqi returns.
    /// </summary>
    internal static unsafe ErrorStatus SetSubDValue(GhRxImpSubDMesh* impSubD, TbGeSubDMesh* pValue)
    {
        GH_SubD subDGoo = kqi((NativeHandle31*)impSubD);
        SubD value = cli_cast(pValue);
        subDGoo.Value = value;
        ErrorStatus result = ErrorStatus.eOk;
        return result;
    }

    /// <summary>
    /// An empty GH_SubD gives eNullObjectPointer and leaves *pValue untouched. Otherwise *pValue
    /// receives ge_cast of the SubD.
    /// </summary>
    internal static unsafe ErrorStatus GetSubDValue(GhRxImpSubDMesh* impSubD, TbGeSubDMesh** pValue)
    {
        SubD tSubDMesh = null;
        tSubDMesh = kqi((NativeHandle31*)impSubD).Value;
        ErrorStatus status;
        if ((object)tSubDMesh == null)
        {
            status = ErrorStatus.eNullObjectPointer;
        }
        else
        {
            *pValue = ge_cast(tSubDMesh);
            status = ErrorStatus.eOk;
        }

        ErrorStatus result = status;
        return result;
    }

    /// <summary>
    /// Narrows to NativeHandle14 and then releases through kov.
    /// </summary>
    internal static unsafe void ReleaseSubDImp(GhRxImpSubDMesh* impSubD)
    {
        ReleaseSubDBase((NativeHandle14*)impSubD);
    }

    internal static unsafe void ReleaseSubDBase(NativeHandle14* impSubD)
    {
        kov((NativeHandle31*)impSubD);
    }

    internal static unsafe void ReleaseSubD(GhRxSubDMesh* rxSubD)
    {
        ReleaseGeometricGoo((GhRxGeometricGoo*)rxSubD);
    }

    /// <summary>
    /// Converts with cli_cast and stores the result in the GH_Extrusion that kpw returns.
    /// </summary>
    internal static unsafe ErrorStatus SetExtrusionValue(GhRxImpExtrusion* impExtrusion, TbGeExtrusion* pValue)
    {
        GH_Extrusion extrusionGoo = kpw((NativeHandle21*)impExtrusion);
        Extrusion value = cli_cast(pValue);
        extrusionGoo.Value = value;
        ErrorStatus result = ErrorStatus.eOk;
        return result;
    }

    /// <summary>
    /// An empty extrusion goo gives eNullObjectPointer and leaves *pValue untouched. Otherwise
    /// *pValue receives ge_cast of the extrusion.
    /// </summary>
    internal static unsafe ErrorStatus GetExtrusionValue(GhRxImpExtrusion* impExtrusion, TbGeExtrusion** pValue)
    {
        Extrusion tExtrusion = null;
        tExtrusion = kpw((NativeHandle21*)impExtrusion).Value;
        ErrorStatus status;
        if ((object)tExtrusion == null)
        {
            status = ErrorStatus.eNullObjectPointer;
        }
        else
        {
            *pValue = ge_cast(tExtrusion);
            status = ErrorStatus.eOk;
        }

        ErrorStatus result = status;
        return result;
    }

    /// <summary>
    /// Narrows to NativeHandle08 and then releases through kpf.
    /// </summary>
    internal static unsafe void ReleaseExtrusionImp(GhRxImpExtrusion* impExtrusion)
    {
        ReleaseExtrusionBase((NativeHandle08*)impExtrusion);
    }

    internal static unsafe void ReleaseExtrusionBase(NativeHandle08* impExtrusion)
    {
        kpf((NativeHandle21*)impExtrusion);
    }

    internal static unsafe void ReleaseExtrusion(GhRxExtrusion* rxExtrusion)
    {
        ReleaseGeometricGoo((GhRxGeometricGoo*)rxExtrusion);
    }

    /// <summary>
    /// Same layout as NativeBlock46: the first 8 bytes hold the buffer pointer, which is passed to
    /// phx as a long.
    /// </summary>
    internal static unsafe void ReleasePointer(NativeBlock49* block)
    {
        phx(*(long*)block);
    }

    /// <summary>
    /// Returns the buffer pointer from the block's first 8 bytes, which is where point 0 lives.
    /// </summary>
    internal static unsafe TbGePoint3d* GetFirstPoint(NativeBlock49* block)
    {
        TbGePoint3d* result = *(TbGePoint3d**)block;
        return result;
    }

    /// <summary>
    /// The slot's 8 bytes hold a GCHandle as an IntPtr. The handle is rebuilt from that value and
    /// freed, and then the slot is zeroed so it no longer holds the freed handle's value.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeGcHandle(GeometricGooHandle* handle)
    {
        IntPtr intPtr = new IntPtr(*(long*)handle);
        GCHandle gCHandle = (GCHandle)intPtr;
        gCHandle.Free();
        *(long*)handle = 0L;
    }

    /// <summary>
    /// Reads IsReferencedGeometry through the GH_GeometricGoo&lt;Extrusion&gt; view of the goo that
    /// kpw returns, the same accessor the extrusion setters use.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsExtrusionReferenced(NativeHandle08* impExtrusion)
    {
        bool result = ((GH_GeometricGoo<Extrusion>)kpw((NativeHandle21*)impExtrusion)).IsReferencedGeometry;
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsExtrusionLoaded(NativeHandle08* impExtrusion)
    {
        bool result = kpw((NativeHandle21*)impExtrusion).IsGeometryLoaded;
        return result;
    }

    /// <summary>
    /// Same free-then-zero sequence as FreeGcHandle, for an extrusion handle slot.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeGcHandleExtrusion(ExtrusionGooHandle* handle)
    {
        IntPtr intPtr = new IntPtr(*(long*)handle);
        GCHandle gCHandle = (GCHandle)intPtr;
        gCHandle.Free();
        *(long*)handle = 0L;
    }

    /// <summary>
    /// Reads IsReferencedGeometry from the SubD goo reached through kqi.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSubDReferenced(NativeHandle14* impSubD)
    {
        bool result = ((GH_GeometricGoo<SubD>)kqi((NativeHandle31*)impSubD)).IsReferencedGeometry;
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSubDLoaded(NativeHandle14* impSubD)
    {
        bool result = kqi((NativeHandle31*)impSubD).IsGeometryLoaded;
        return result;
    }

    /// <summary>
    /// Same free-then-zero sequence as FreeGcHandle, for a SubD handle slot.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeGcHandleSubD(SubDGooHandle* handle)
    {
        IntPtr intPtr = new IntPtr(*(long*)handle);
        GCHandle gCHandle = (GCHandle)intPtr;
        gCHandle.Free();
        *(long*)handle = 0L;
    }

    /// <summary>
    /// Reads IsReferencedGeometry from the group goo reached through kqu.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsGroupReferenced(NativeHandle10* impGroup)
    {
        bool result = kqu((NativeHandle23*)impGroup).IsReferencedGeometry;
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsGroupLoaded(NativeHandle10* impGroup)
    {
        bool result = kqu((NativeHandle23*)impGroup).IsGeometryLoaded;
        return result;
    }

    /// <summary>
    /// Rebuilds the GCHandle from the slot and casts its Target to TB_Entity without freeing it.
    /// The handle stays valid for FreeEntityHandle, and a target of another type makes the cast
    /// throw InvalidCastException.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe TB_Entity GetEntityTarget(EntityGooHandle* handle)
    {
        TB_Entity result;
        IntPtr intPtr = new IntPtr(*(long*)handle);
        GCHandle gCHandle = (GCHandle)intPtr;
        result = (TB_Entity)gCHandle.Target;
        return result;
    }

    /// <summary>
    /// Frees the same handle GetEntityTarget reads, then zeroes the slot. Call GetEntityTarget only
    /// before this runs.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeEntityHandle(EntityGooHandle* handle)
    {
        IntPtr intPtr = new IntPtr(*(long*)handle);
        GCHandle gCHandle = (GCHandle)intPtr;
        gCHandle.Free();
        *(long*)handle = 0L;
    }

    /// <summary>
    /// Reads IsReferencedGeometry from the entity goo reached through krg.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEntityReferenced(NativeHandle07* impEntity)
    {
        bool result = krg((NativeHandle20*)impEntity).IsReferencedGeometry;
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsEntityLoaded(NativeHandle07* impEntity)
    {
        bool result = krg((NativeHandle20*)impEntity).IsGeometryLoaded;
        return result;
    }

    /// <summary>
    /// Same free-then-zero sequence as FreeGcHandle, for an instance handle slot.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeHandleInstance(InstanceGooHandle* handle)
    {
        IntPtr intPtr = new IntPtr(*(long*)handle);
        GCHandle gCHandle = (GCHandle)intPtr;
        gCHandle.Free();
        *(long*)handle = 0L;
    }

    /// <summary>
    /// Goes by the code: the flag is read through krr on the NativeHandle32 view, the same accessor
    /// GetSurfaceValue uses, seen as GH_GeometricGoo&lt;Brep&gt;.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsBrepReferenced(NativeHandle15* impSurface)
    {
        bool result = ((GH_GeometricGoo<Brep>)krr((NativeHandle32*)impSurface)).IsReferencedGeometry;
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsBrepLoaded(NativeHandle15* impSurface)
    {
        bool result = krr((NativeHandle32*)impSurface).IsGeometryLoaded;
        return result;
    }

    /// <summary>
    /// Same free-then-zero sequence as FreeGcHandle, for a copy handle slot.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeHandleCopy(CopyGooHandle* handle)
    {
        IntPtr intPtr = new IntPtr(*(long*)handle);
        GCHandle gCHandle = (GCHandle)intPtr;
        gCHandle.Free();
        *(long*)handle = 0L;
    }

    /// <summary>
    /// Reads IsReferencedGeometry through the GH_GeometricGoo&lt;Mesh&gt; view of the goo that ksd
    /// returns.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsMeshReferenced(NativeHandle11* impMesh)
    {
        bool result = ((GH_GeometricGoo<Mesh>)ksd((NativeHandle26*)impMesh)).IsReferencedGeometry;
        return result;
    }

    /// <summary>
    /// Reads IsGeometryLoaded from the same mesh goo that ksd returns.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsMeshLoaded(NativeHandle11* impMesh)
    {
        bool result = ksd((NativeHandle26*)impMesh).IsGeometryLoaded;
        return result;
    }
}
