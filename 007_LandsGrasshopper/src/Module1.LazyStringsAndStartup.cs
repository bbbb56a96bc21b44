/*
 * Static Module1 helpers for native interop: string slots filled on first use, overflow-checked
 * integer arithmetic that reports failure as an HRESULT, copy, move and release routines over raw
 * pointers to COM, string, handle and exception structures, and the module's load and unload
 * lifecycle. LoadModuleOrFail keeps a GCHandle-held failure message current through
 * SetLoadFailureMessage, so any exception is rethrown carrying the text of the last stage reached.
 * It also counts the load in ozl; ReleaseLoadReference and OnDomainUnload decrement that count,
 * run the app exit callback and call tme only when it reaches zero. A lock object reached through
 * tmr is reference counted by BeginThreadScope and EndThreadScope, and the _initatexit routines
 * allocate their exit-callback tables only when BeginThreadScope reports that object present.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using Rhino.Input.Custom;
using Rhino.Geometry;
using System.Runtime.ExceptionServices;
using System.Reflection;
using System.Runtime.Versioning;
using System.Runtime;
using System.Security;
using System.Threading;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;

internal partial class Module1
{
    /// <summary>
    /// Reads the tbp slot without filling it, so the result may still be null unless
    /// EnsureLazyStringA has run.
    /// </summary>
    internal unsafe static char* GetLazyStringA(air* e)
    {
        char* h = *GetStringSlot(tbp());
        return h;
    }

    /// <summary>
    /// Fills the tbp slot at most once: when it is empty, ClearStringBuffer is tried with 2956, and
    /// pDefaultString is stored only if the slot is still null afterwards, so a value already
    /// present is not overwritten.
    /// </summary>
    internal unsafe static air* EnsureLazyStringA(air* e, char* pDefaultString)
    {
        DefaultSlot* h;
        h = tbp();
        if (*GetStringSlot(h) == null)
        {
            ClearStringBuffer(2956u, GetStringSlot(h));
            if (*GetStringSlot(h) == null)
            {
                SetStringValue(h, pDefaultString);
            }
        }
        return e;
    }

    internal unsafe static char* GetLazyStringB(ais* e)
    {
        char* h = *GetStringSlot(tbq());
        return h;
    }

    /// <summary>
    /// Same fill-once pattern as EnsureLazyStringA, over the tbq slot with 2912.
    /// </summary>
    internal unsafe static ais* EnsureLazyStringB(ais* e, char* pDefaultString)
    {
        DefaultSlot* h;
        h = tbq();
        if (*GetStringSlot(h) == null)
        {
            ClearStringBuffer(2912u, GetStringSlot(h));
            if (*GetStringSlot(h) == null)
            {
                SetStringValue(h, pDefaultString);
            }
        }
        return e;
    }

    internal unsafe static char* GetLazyStringC(ait* e)
    {
        char* h = *GetStringSlot(tbr());
        return h;
    }

    /// <summary>
    /// Same fill-once pattern over the tbr slot with 2911.
    /// </summary>
    internal unsafe static ait* EnsureLazyStringC(ait* e, char* pDefaultString)
    {
        DefaultSlot* h;
        h = tbr();
        if (*GetStringSlot(h) == null)
        {
            ClearStringBuffer(2911u, GetStringSlot(h));
            if (*GetStringSlot(h) == null)
            {
                SetStringValue(h, pDefaultString);
            }
        }
        return e;
    }

    internal unsafe static char* GetLazyStringD(aiu* e)
    {
        char* h = *GetStringSlot(tci());
        return h;
    }

    /// <summary>
    /// Same fill-once pattern over the tci slot with 2910.
    /// </summary>
    internal unsafe static aiu* EnsureLazyStringD(aiu* e, char* pDefaultString)
    {
        DefaultSlot* h;
        h = tci();
        if (*GetStringSlot(h) == null)
        {
            ClearStringBuffer(2910u, GetStringSlot(h));
            if (*GetStringSlot(h) == null)
            {
                SetStringValue(h, pDefaultString);
            }
        }
        return e;
    }

    internal unsafe static char* GetLazyStringE(aiv* e)
    {
        char* h = *GetStringSlot(tcj());
        return h;
    }

    /// <summary>
    /// Same fill-once pattern over the tcj slot with 2909.
    /// </summary>
    internal unsafe static aiv* EnsureLazyStringE(aiv* e, char* pDefaultString)
    {
        DefaultSlot* h;
        h = tcj();
        if (*GetStringSlot(h) == null)
        {
            ClearStringBuffer(2909u, GetStringSlot(h));
            if (*GetStringSlot(h) == null)
            {
                SetStringValue(h, pDefaultString);
            }
        }
        return e;
    }

    internal unsafe static char* GetLazyStringF(aiw* e)
    {
        char* h = *GetStringSlot(tck());
        return h;
    }

    /// <summary>
    /// Same fill-once pattern over the tck slot with 2908.
    /// </summary>
    internal unsafe static aiw* EnsureLazyStringF(aiw* e, char* pDefaultString)
    {
        DefaultSlot* h;
        h = tck();
        if (*GetStringSlot(h) == null)
        {
            ClearStringBuffer(2908u, GetStringSlot(h));
            if (*GetStringSlot(h) == null)
            {
                SetStringValue(h, pDefaultString);
            }
        }
        return e;
    }

    /// <summary>
    /// Returns _Where unchanged, so the object is built in storage the caller already holds and
    /// nothing is allocated here.
    /// </summary>
    internal unsafe static void* PlacementNew(ulong size, void* _Where, bd.__clr_placement_new_t placement)
    {
        void* h;
        h = _Where;
        return h;
    }

    /// <summary>
    /// Zero, or any value with the high bit set, passes through as is. Other values keep their low
    /// 16 bits and gain 458752 (7 &lt;&lt; 16) and the sign bit. Example: 534 is 0x216, which
    /// becomes 0x80070216, a negative int.
    /// </summary>
    internal static int HRESULT_FROM_WIN32(uint x)
    {
        int result;
        uint num;
        if ((int)x <= 0)
        {
            num = x;
        }
        else {
            num = ((x & 0xFFFFu) | 458752u | 0x80000000u);
        }
        result = (int)num;
        return result;
    }

    /// <summary>
    /// Multiplies in 64 bits so the product is exact, then rejects anything above uint.MaxValue.
    /// Example: 65536 * 65536 = 4294967296, which exceeds 4294967295, so *piResult is left
    /// untouched and the HRESULT for 534 is returned; 0 means success.
    /// </summary>
    internal unsafe static int MultiplyUInt32Checked(uint* piResult, uint iLeft, uint iRight)
    {
        int num = 0;
        ulong num2 = iLeft * (ulong)iRight;
        int result;
        if (num2 > uint.MaxValue)
        {
            result = HRESULT_FROM_WIN32(534u);
        }
        else
        {
            uint* ptr = piResult;
            *ptr = (uint)num2;
            result = num;
        }
        return result;
    }

    internal unsafe static ATL.aiz* InitNameSlot01(ATL.aiz* e, char* name)
    {
        return e;
    }

    internal unsafe static ATL.ajb* InitNameSlot02(ATL.ajb* e, char* name)
    {
        return e;
    }

    internal unsafe static ATL.ajd* InitNameSlot03(ATL.ajd* e, char* name)
    {
        return e;
    }

    internal unsafe static ATL.ajf* InitNameSlot04(ATL.ajf* e, char* name)
    {
        return e;
    }

    internal unsafe static ATL.ajh* InitNameSlot05(ATL.ajh* e, char* name)
    {
        return e;
    }

    internal unsafe static ATL.ajj* InitNameSlot06(ATL.ajj* e, char* name)
    {
        return e;
    }

    internal unsafe static ATL.ajl* InitNameSlot07(ATL.ajl* e, char* name)
    {
        return e;
    }

    internal unsafe static ATL.ajn* InitNameSlot08(ATL.ajn* e, char* name)
    {
        return e;
    }

    internal unsafe static ATL.ajp* InitNameSlot09(ATL.ajp* e, char* name)
    {
        return e;
    }

    internal unsafe static ATL.ajr* InitNameSlot10(ATL.ajr* e, char* name)
    {
        return e;
    }

    internal unsafe static ATL.ajt* InitNameSlot11(ATL.ajt* e, char* name)
    {
        return e;
    }

    internal unsafe static ATL.ajv* InitNameSlot12(ATL.ajv* e, char* name)
    {
        return e;
    }

    internal unsafe static ATL.ajx* InitNameSlot13(ATL.ajx* e, char* name)
    {
        return e;
    }

    internal unsafe static ATL.ajz* InitNameSlot14(ATL.ajz* e, char* name)
    {
        return e;
    }

    internal unsafe static ATL.akb* InitNameSlot15(ATL.akb* e, char* name)
    {
        return e;
    }

    internal unsafe static ATL.akd* InitNameSlot16(ATL.akd* e, char* name)
    {
        return e;
    }

    internal unsafe static ATL.akf* InitNameSlot17(ATL.akf* e, char* name)
    {
        return e;
    }

    internal unsafe static ATL.akh* InitNameSlot18(ATL.akh* e, char* name)
    {
        return e;
    }

    internal unsafe static ATL.akj* InitNameSlot19(ATL.akj* e, char* name)
    {
        return e;
    }

    internal unsafe static ATL.akl* InitNameSlot20(ATL.akl* e, char* name)
    {
        return e;
    }

    internal unsafe static ATL.akn* InitNameSlot21(ATL.akn* e, char* name)
    {
        return e;
    }

    internal unsafe static ATL.akp* InitNameSlot22(ATL.akp* e, char* name)
    {
        return e;
    }

    internal unsafe static ATL.akr* InitNameSlot23(ATL.akr* e, char* name)
    {
        return e;
    }

    /// <summary>
    /// hr goes into the first 4 bytes of the exception object, which is where this layout keeps its
    /// code.
    /// </summary>
    internal unsafe static ATL.CAtlException* SetExceptionHResult(ATL.CAtlException* e, int hr)
    {
        int* ptr = (int*)e;
        *ptr = hr;
        return e;
    }

    /// <summary>
    /// Clears all 40 bytes so the structure holds no leftover data before it is set up.
    /// </summary>
    internal unsafe static ATL.CComCriticalSection* ZeroCriticalSection(ATL.CComCriticalSection* e)
    {
        memset((void*)e, 0, 40uL);
        return e;
    }

    internal unsafe static void ReleaseCriticalSection(ATL.CComCriticalSection* e)
    {
    }

    /// <summary>
    /// A zero return from uao counts as failure, and the thread's last Win32 error is converted at
    /// once, so nothing may run between the two calls that could change GetLastError.
    /// </summary>
    internal unsafe static int TryInitCriticalSection(ATL.CComCriticalSection* e)
    {
        int result;
        if (uao((_RTL_CRITICAL_SECTION*)e, 0u, 0u) == 0)
        {
            result = HRESULT_FROM_WIN32(GetLastError());
        }
        else
        {
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// Always returns 0 once the section has been deleted.
    /// </summary>
    internal unsafe static int DestroyCriticalSection(ATL.CComCriticalSection* e)
    {
        DeleteCriticalSection((_RTL_CRITICAL_SECTION*)e);
        int result = 0;
        return result;
    }

    /// <summary>
    /// Hands the interface pointer stored at the start of lp to tkx along with e; lp itself is only
    /// read.
    /// </summary>
    internal unsafe static ATL.akt* CopyAktHandle(ATL.akt* e, ATL.akt* lp)
    {
        tkx((ATL.awf*)e, *(IUnknown**)lp);
        return e;
    }

    internal unsafe static ATL.aky* CopyAkyHandle(ATL.aky* e, ATL.aky* lp)
    {
        AssignUnknown((ATL.akz*)e, *(IUnknown**)lp);
        return e;
    }

    internal unsafe static void ReleaseAkz(ATL.akz* e)
    {
        tku((ATL.awd*)e);
    }

    /// <summary>
    /// Clones src into e, then calls tek with -2147024882 only when src held a string but the clone
    /// came back null.
    /// </summary>
    internal unsafe static ATL.CComBSTR* CopyBstr(ATL.CComBSTR* e, ATL.CComBSTR* src)
    {
        *(char**)e = CloneBstr(src);
        if (!IsBstrEmpty(src) && IsBstrEmpty(e))
        {
            tek(-2147024882);
        }
        ATL.CComBSTR* result = e;
        return result;
    }

    /// <summary>
    /// Copies by byte length rather than character count, so embedded nulls and odd byte counts
    /// survive. An empty source gives null without allocating.
    /// </summary>
    internal unsafe static char* CloneBstr(ATL.CComBSTR* e)
    {
        char* result;
        if (IsBstrEmpty(e))
        {
            result = null;
        }
        else {
            uint num = SysStringByteLen(*(char**)e);
            result = SysAllocStringByteLen((sbyte*)*(char**)e, num);
        }
        return result;
    }

    /// <summary>
    /// Only a null stored pointer counts as empty; an allocated zero-length string is non-empty.
    /// </summary>
    internal unsafe static bool IsBstrEmpty(ATL.CComBSTR* e)
    {
        int num;
        if (*(long*)e == 0)
        {
            num = 1;
        }
        else {
            num = 0;
        }
        return num != 0;
    }

    /// <summary>
    /// Sets the first 2 bytes, the variant type, to 0 so e starts as an empty variant before tge
    /// receives varSrc.
    /// </summary>
    internal unsafe static ATL.CComVariant* CopyVariant(ATL.CComVariant* e, ATL.CComVariant* varSrc)
    {
        *(short*)e = 0;
        tge(e, (tagVARIANT*)varSrc);
        return e;
    }

    internal unsafe static int CopyVariantFrom(ATL.CComVariant* e, tagVARIANT* pSrc)
    {
        return VariantCopy((tagVARIANT*)e, pSrc);
    }

    /// <summary>
    /// Moves the handle: DetachHandle zeroes h and returns its old value, which is stored in e, so
    /// afterwards only e holds it.
    /// </summary>
    internal unsafe static ATL.CHandle* TransferHandle(ATL.CHandle* e, ATL.CHandle* h)
    {
        *(long*)e = 0L;
        SetHandleValue(e, DetachHandle(h));
        return e;
    }

    internal unsafe static void SetHandleValue(ATL.CHandle* e, void* h)
    {
        long num = (long)h;
        *(long*)e = num;
    }

    /// <summary>
    /// Reads the stored value and then zeroes it, so a second call returns null.
    /// </summary>
    internal unsafe static void* DetachHandle(ATL.CHandle* e)
    {
        void* ptr;
        long num = *(long*)e;
        long num2 = 0L;
        *(long*)e = num2;
        ptr = (void*)num;
        return ptr;
    }

    internal unsafe static ATL.CAtlReleaseManagedClassFactories* ReleaseClassFactories(ATL.CAtlReleaseManagedClassFactories* e)
    {
        return e;
    }

    /// <summary>
    /// The manager pointer is kept as the first 8 bytes of the nil-string data.
    /// </summary>
    internal unsafe static void SetNilStringManager(ATL.CNilStringData* e, ATL.IAtlStringMgr* pMgr)
    {
        *(long*)e = (long)pMgr;
    }

    internal unsafe static ATL.IAtlStringMgr* AsStringMgrInterface(ATL.CAtlStringMgr* e)
    {
        ATL.IAtlStringMgr* result = (ATL.IAtlStringMgr*)e;
        return result;
    }

    internal unsafe static ATL.ATLImplementationDetails.CAtlStringMgrStaticInitializer* InitializeStringMgrStatics(ATL.ATLImplementationDetails.CAtlStringMgrStaticInitializer* e)
    {
        thm();
        return e;
    }

    internal unsafe static void* StringMgrInitializerAddress(ATL.ATLImplementationDetails.CAtlStringMgrStaticInitializer* e)
    {
        void* result = (void*)e;
        return result;
    }

    internal unsafe static void ThrowBadAllocBase(std.bad_alloc* e)
    {
        tia((std.exception*)e);
    }

    internal unsafe static void ThrowBadArrayLength(std.bad_array_new_length* e)
    {
        ThrowBadAllocBase((std.bad_alloc*)e);
    }

    internal unsafe static void DestroyExceptionPtr(std.exception_ptr* e)
    {
        __ExceptionPtrDestroy((void*)e);
    }

    internal unsafe static void ThrowBadVariantAccess(std.bad_variant_access* e)
    {
        tia((std.exception*)e);
    }

    /// <summary>
    /// Only the first 8 bytes are copied; any further fields of e keep their values.
    /// </summary>
    internal unsafe static std._Iterator_base12* CopyIteratorBase(std._Iterator_base12* e, std._Iterator_base12* _Right)
    {
        *(long*)e = *(long*)_Right;
        std._Iterator_base12* result = e;
        return result;
    }

    internal unsafe static std.amd* CopyAmd(std.amd* e, std.amd* other)
    {
        return e;
    }

    /// <summary>
    /// Transparency is copied as a single 4-byte value.
    /// </summary>
    internal unsafe static TbCmTransparency* CopyTransparency(TbCmTransparency* e, TbCmTransparency* other)
    {
        *(int*)e = *(int*)other;
        return e;
    }

    internal unsafe static TbDbDimension* GetDimensionHandle(TbDbDimData* e)
    {
        TbDbDimension* result = *(TbDbDimension**)e;
        return result;
    }

    internal unsafe static void ThrowBadCastBase(std.bad_cast* e)
    {
        tia((std.exception*)e);
    }

    /// <summary>
    /// The point is the first member, so the grip data address is returned as the point's address.
    /// </summary>
    internal unsafe static TbGePoint3d* GetGripPoint(TbDbGripData* e)
    {
        TbGePoint3d* result = (TbGePoint3d*)e;
        return result;
    }

    /// <summary>
    /// e's pointer is set to null before tbutUpdString receives it along with src's characters.
    /// </summary>
    internal unsafe static AcUtString* CopyAcUtString(AcUtString* e, AcUtString* src)
    {
        *(long*)e = 0L;
        tbutUpdString(*(char**)src, (char**)e);
        return e;
    }

    internal unsafe static CArBase* AssignArBase(CArBase* e, CArBase* other)
    {
        CArBase* result = e;
        return result;
    }

    internal unsafe static CArBase* AssignArBaseAlt(CArBase* e, CArBase* other)
    {
        CArBase* result = e;
        return result;
    }

    /// <summary>
    /// uau always runs first. Flag value 1 asks for the memory to be freed as well, and flag value
    /// 4 then picks the sized delete of 1616 bytes over uaw. Example: flags 5 calls delete(e,
    /// 1616), flags 1 calls uaw(e), and flags 0 frees nothing.
    /// </summary>
    internal unsafe static void* DeleteToolkit(CArToolkit* e, uint flags)
    {
        uau(e);
        if ((flags & 1u) != 0u)
        {
            if ((flags & 4u) == 0u)
            {
                uaw((void*)e);
            }
            else
            {
                delete((void*)e, 1616ul);
            }
        }
        void* result = (void*)e;
        return result;
    }

    /// <summary>
    /// Same scheme as DeleteToolkit, with uax and a sized delete of 32 bytes.
    /// </summary>
    internal unsafe static void* DeletePlant(CArPlant* e, uint flags)
    {
        uax(e);
        if ((flags & 1u) != 0u)
        {
            if ((flags & 4u) == 0u)
            {
                uaw((void*)e);
            }
            else
            {
                delete((void*)e, 32ul);
            }
        }
        void* result = (void*)e;
        return result;
    }

    /// <summary>
    /// Checks headroom before adding: MaxValue - tLeft is the largest tRight that still fits.
    /// Example: tLeft = MaxValue - 1 with tRight = 2 fails and leaves *ptResult unchanged.
    /// </summary>
    internal unsafe static int AddUInt64Checked(ulong* ptResult, ulong tLeft, ulong tRight)
    {
        int result;
        if (ulong.MaxValue - tLeft < tRight)
        {
            result = HRESULT_FROM_WIN32(534u);
        }
        else {
            ulong* ptr = ptResult;
            *ptr = tLeft + tRight;
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// A zero tLeft is handled first because the overflow test divides by it. Otherwise MaxValue /
    /// tLeft bounds tRight. Example: tLeft = 2^32 gives a bound of 2^32 - 1, so tRight = 2^32
    /// fails.
    /// </summary>
    internal unsafe static int MultiplyUInt64Checked(ulong* ptResult, ulong tLeft, ulong tRight)
    {
        int result;
        if (tLeft == 0)
        {
            ulong* ptr = ptResult;
            *ptr = 0ul;
            result = 0;
        }
        else {
            if (ulong.MaxValue / tLeft < tRight)
            {
                result = HRESULT_FROM_WIN32(534u);
            }
            else {
                ulong* ptr = ptResult;
                *ptr = tLeft * tRight;
                result = 0;
            }
        }
        return result;
    }

    /// <summary>
    /// Same headroom test for int. Example: tLeft = int.MaxValue - 5 leaves room for 5, so tRight =
    /// 6 fails.
    /// </summary>
    internal unsafe static int AddInt32Checked(int* ptResult, int tLeft, int tRight)
    {
        int result;
        if (int.MaxValue - tLeft < tRight)
        {
            result = HRESULT_FROM_WIN32(534u);
        }
        else {
            int* ptr = ptResult;
            *ptr = tLeft + tRight;
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// Rounds n up to a multiple of nAlign, which must be a power of two for the mask to work.
    /// Example: n = 13 and nAlign = 8 give (13 + 7) &amp; ~7 = 16.
    /// </summary>
    internal static int AlignValue(int n, uint nAlign)
    {
        int result = (n + ((int)nAlign - 1)) & ~((int)nAlign - 1);
        return result;
    }

    /// <summary>
    /// Unsigned 32-bit counterpart of AddUInt64Checked, with the same headroom test.
    /// </summary>
    internal unsafe static int AddUInt32Checked(uint* ptResult, uint tLeft, uint tRight)
    {
        int result;
        if (uint.MaxValue - tLeft < tRight)
        {
            result = HRESULT_FROM_WIN32(534u);
        }
        else {
            uint* ptr = ptResult;
            *ptr = tLeft + tRight;
            result = 0;
        }
        return result;
    }

    internal unsafe static void ReleaseArx(ATL.arx* e)
    {
        tkr(e);
    }

    internal unsafe static ATL.akz* AssignUnknown(ATL.akz* e, IUnknown* lp)
    {
        tkz((ATL.awd*)e, lp);
        return e;
    }

    /// <summary>
    /// Copies nCount ids of 8 bytes each, so pDest must have room for nCount entries.
    /// </summary>
    internal unsafe static void CopyObjectIds(TbDbObjectId* pDest, ulong nBufLen, TbDbObjectId* pSource, ulong nCount)
    {
        memcpy((void*)pDest, (void*)pSource, nCount * 8uL);
    }

    internal unsafe static std.ayg* AssignAyg(std.ayg* e, std.ayg* other)
    {
        return e;
    }

    internal unsafe static std.ayf* AssignAyf(std.ayf* e, std.ayf* other)
    {
        return e;
    }

    /// <summary>
    /// Takes the native pointer behind the RhinoCommon document and passes it to TbApGetDocument to
    /// get the matching TbApDocument.
    /// </summary>
    internal unsafe static TbApDocument* native_cast(Rhino.RhinoDoc cli_doc)
    {
        IntPtr docPointer = Rhino.Runtime.Interop.NativeRhinoDocPointer(cli_doc);
        TbApDocument* result = TbApGetDocument(docPointer.ToPointer());
        return result;
    }

    /// <summary>
    /// Carries both the original load failure and the exception raised while cleaning up from it.
    /// </summary>
    internal static void ThrowNestedLoadException(Exception innerException, Exception nestedException)
    {
        throw new b.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
    }

    internal static void ThrowLoadException(string errorMessage)
    {
        throw new b.ModuleLoadException(errorMessage);
    }

    internal static void ThrowLoadExceptionWithInner(string errorMessage, Exception innerException)
    {
        throw new b.ModuleLoadException(errorMessage, innerException);
    }

    internal static void RegisterUninitializer(EventHandler handler)
    {
        b.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }

    /// <summary>
    /// Managed code is refused while __scrt_native_dllmain_reason is 0 or 1; every other value
    /// allows it.
    /// </summary>
    internal static bool __scrt_is_safe_for_managed_code()
    {
        uint reason = __scrt_native_dllmain_reason;
        switch (reason)
        {
            case 0:
            case 1:
                return false;
        }
        return true;
    }

    [SecuritySafeCritical]
    internal unsafe static int KeepManagedAlive(void* cookie)
    {
        GC.KeepAlive((object)int.MaxValue);
        return 0;
    }

    [SecuritySafeCritical]
    internal static bool ShouldRunStartupExit()
    {
        // RunExitCallbacks clears ozk and ozq, so after it runs the negated flag tests here pass
        // again.
        bool result = (tlj() && !ozk) || (tlk() && !ozq && (int)__scrt_current_native_startup_state == 0);
        return result;
    }

    internal static bool IsShutdownFlagSet()
    {
        return ozi;
    }

    /// <summary>
    /// These resets restore the shared counters and progress markers to their starting values.
    /// OnDomainUnload acts only while ActiveCount is non-zero and PrimaryCounter is still 0.
    /// </summary>
    internal static void ResetOzm()
    {
        ActiveCount = 0;
    }

    internal static void ResetOzd()
    {
        PrimaryCounter = 0;
    }

    internal static void ResetOzo()
    {
        IsActive = false;
    }

    internal static void ResetOzp()
    {
        TertiaryProgress = b.Progress.NotStarted;
    }

    internal static void ResetOzf()
    {
        PrimaryProgress = b.Progress.NotStarted;
    }

    internal static void ResetOzr()
    {
        QuaternaryProgress = b.Progress.NotStarted;
    }

    internal static void ResetOzh()
    {
        SecondaryProgress = b.Progress.NotStarted;
    }

    /// <summary>
    /// The message is recorded before tln runs, so a failure inside tln is reported with this text
    /// when GetLoadFailureMessage reads it back.
    /// </summary>
    [SecuritySafeCritical]
    internal unsafe static void FailAppDomainInit(b.LanguageSupport* e)
    {
        SetLoadFailureMessage((cld*)e, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        tln();
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static void RegisterUnloadEvents(b.LanguageSupport* e)
    {
        // Sets the failure text before the handler is added, so an exception during registration
        // names this stage.
        SetLoadFailureMessage((cld*)e, "The C++ module failed to load during registration for the unload events.\n");
        RegisterUninitializer(new EventHandler(OnDomainUnload));
    }

    [SecurityCritical]
    internal static void RunAppExitCallback()
    {
        _app_exit_callback();
    }

    /// <summary>
    /// The _cexit call and the reset of the native startup state happen only while ozn is set, and
    /// ozn is then cleared so they do not repeat. ozk and ozq are cleared either way.
    /// </summary>
    [SecurityCritical]
    internal unsafe static int RunExitCallbacks(void* cookie)
    {
        _exit_callback();
        ozk = false;
        if (ozn)
        {
            _cexit();
            __scrt_current_native_startup_state = __scrt_native_startup_state.uninitialized;
            ozn = false;
        }
        ozq = false;
        return 0;
    }

    [PrePrepareMethod]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    internal static void OnDomainUnload(object sender, EventArgs args)
    {
        // Interlocked.Exchange lets only the caller that finds PrimaryCounter at 0 go on, so
        // repeated unload events run the exit callback once.
        if (ActiveCount != 0 && Interlocked.Exchange(ref PrimaryCounter, 1) == 0)
        {
            // The decrement happens before the callback, but tme runs only if this call dropped
            // ozl to zero.
            bool lastReference = Interlocked.Decrement(ref ozl) == 0;
            RunAppExitCallback();
            if (lastReference)
            {
                tme();
            }
        }
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal unsafe static void ReleaseLoadReference(b.LanguageSupport* e, Exception innerException)
    {
        // Gives back the reference LoadModuleOrFail took. Any exception raised while doing so is
        // wrapped with the original through ThrowNestedLoadException, with null standing for a
        // non-Exception throw.
        try
        {
            bool lastReference = Interlocked.Decrement(ref ozl) == 0;
            RunAppExitCallback();
            if (lastReference)
            {
                tme();
            }
        }
        catch (Exception nestedException)
        {
            ThrowNestedLoadException(innerException, nestedException);
        }
        catch
        {
            ThrowNestedLoadException(innerException, null);
        }
    }

    [SecurityCritical]
    internal unsafe static b.LanguageSupport* AllocateLoadHandle(b.LanguageSupport* e)
    {
        AllocLoadFailureHandle((cld*)e);
        return e;
    }

    [SecurityCritical]
    internal unsafe static void FreeLoadHandle(b.LanguageSupport* e)
    {
        FreeLoadFailureHandle((cld*)e);
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal unsafe static void LoadModuleOrFail(b.LanguageSupport* e)
    {
        // referenceTaken tells the catch blocks whether ozl was raised, so exactly one matching
        // decrement happens on failure.
        bool referenceTaken = false;
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            // Set before anything can fail, so the ModuleLoadException carries this text unless a
            // later stage has replaced it.
            SetLoadFailureMessage((cld*)e, "The C++ module failed to load.\n");
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
            }
            finally
            {
                // Incrementing inside the finally of an empty try keeps the increment and the flag
                // update from being split by an asynchronous abort.
                Interlocked.Increment(ref ozl);
                referenceTaken = true;
            }
            tmb(e);
        }
        catch (Exception ex)
        {
            if (referenceTaken)
            {
                ReleaseLoadReference(e, ex);
            }
            ThrowLoadExceptionWithInner(GetLoadFailureMessage((cld*)e), ex);
        }
        catch
        {
            if (referenceTaken)
            {
                ReleaseLoadReference(e, null);
            }
            ThrowLoadExceptionWithInner(GetLoadFailureMessage((cld*)e), null);
        }
    }

    [SecuritySafeCritical]
    internal unsafe static string GetLoadFailureMessage(cld* e)
    {
        // The cld's first 8 bytes hold a GCHandle, so AllocLoadFailureHandle must have run first;
        // converting a zero value to GCHandle throws.
        GCHandle handle = (GCHandle)new IntPtr(*(long*)e);
        return (string)handle.Target;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static cld* SetLoadFailureMessage(cld* e, string message)
    {
        // Only the handle's Target changes, so the same slot serves every stage's message.
        GCHandle handle = (GCHandle)new IntPtr(*(long*)e);
        handle.Target = message;
        return e;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static void FreeLoadFailureHandle(cld* e)
    {
        // The slot is zeroed after Free so it no longer holds the freed handle's value.
        GCHandle handle = (GCHandle)new IntPtr(*(long*)e);
        handle.Free();
        *(long*)e = 0L;
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal unsafe static cld* AllocLoadFailureHandle(cld* e)
    {
        // Allocates a handle with no target; SetLoadFailureMessage later only swaps its Target.
        IntPtr handle = (IntPtr)GCHandle.Alloc(null);
        *(void**)e = handle.ToPointer();
        return e;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static ValueType GetThreadValue()
    {
        // Rebuilds a GCHandle from SavedPointer and returns it boxed, or null when no pointer is
        // saved.
        if (SavedPointer != null)
        {
            return GCHandle.FromIntPtr(new IntPtr(SavedPointer));
        }
        return null;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static void SetThreadValue(object value)
    {
        SavedPointer = null;
        tmq(value);
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static bool HasThreadValue()
    {
        return tmr() != null;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void IncrementThreadRefCount()
    {
        // The first call creates the lock object and restarts the count at 0 before incrementing,
        // so the count is 1 after it.
        if (!HasThreadValue())
        {
            SetThreadValue(new object());
            SavedPointerCount = 0;
        }
        SavedPointerCount = SavedPointerCount + 1;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void DecrementThreadRefCount()
    {
        // Calls must pair with IncrementThreadRefCount, since tms runs only on the call that
        // brings the count to exactly 0.
        SavedPointerCount = SavedPointerCount - 1;
        if (SavedPointerCount == 0)
        {
            tms();
        }
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void EnterThreadLock()
    {
        // Uses the object returned by tmr; TryEnterThreadLock is the form to use when that object
        // may not exist.
        Monitor.Enter(tmr());
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void ExitThreadLock()
    {
        Monitor.Exit(tmr());
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static bool TryEnterThreadLock()
    {
        // Reports whether the lock was taken, so the caller can skip the matching exit when it was
        // not.
        bool entered = false;
        if (HasThreadValue())
        {
            EnterThreadLock();
            entered = true;
        }
        return entered;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static bool TryExitThreadLock()
    {
        bool exited = false;
        if (HasThreadValue())
        {
            ExitThreadLock();
            exited = true;
        }
        return exited;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static bool BeginThreadScope()
    {
        // Raises the count first, then reports whether the lock object exists; the _initatexit
        // routines set up their tables only when this is true.
        IncrementThreadRefCount();
        return HasThreadValue();
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void EndThreadScope()
    {
        DecrementThreadRefCount();
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static int _initatexit_m()
    {
        // 256 bytes hold 32 eight-byte entries, hence the size of 32. Begin and end start equal,
        // meaning an empty list, and both hold the EncodePointer form of the block address.
        // Returns 1 only when the table was set up.
        int result = 0;
        if (BeginThreadScope())
        {
            IntPtr block = Marshal.AllocHGlobal(256);
            pbq = (delegate*<void>*)EncodePointer(block.ToPointer());
            pbu = pbq;
            pbr = 32ul;
            result = 1;
        }
        return result;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static int _initatexit_app_domain()
    {
        // Same setup for the app-domain list, except that 1 is returned whether or not the table
        // was allocated.
        if (BeginThreadScope())
        {
            IntPtr block = Marshal.AllocHGlobal(256);
            __onexitbegin_app_domain = (delegate*<void>*)EncodePointer(block.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32ul;
        }
        return 1;
    }

    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal unsafe static void __ehvec_dtor(void* ptr, ulong size, int count, delegate*<void*, void> destructor)
    {
        // Widens count to ulong and forwards to the ulong overload.
        __ehvec_dtor(ptr, size, (ulong)count, destructor);
    }

    [DebuggerStepThrough]
    internal static ModuleHandle GetThisModuleHandle()
    {
        // ThisModule is declared in this module, so its Module supplies the handle that method
        // tokens are resolved against.
        return typeof(b.ThisModule).Module.ModuleHandle;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
    {
        // The pointer's value is read as a metadata method token of this module and resolved to
        // the method's entry address.
        ModuleHandle module = GetThisModuleHandle();
        RuntimeMethodHandle method = module.ResolveMethodHandle((int)(nint)methodToken);
        IntPtr pointer = method.GetFunctionPointer();
        return (delegate*<void*>)pointer.ToPointer();
    }
}
