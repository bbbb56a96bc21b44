/*
 * Provides low-level helpers for a Rhino/Grasshopper plugin that works with native records through
 * raw pointers, along with the conversions that carry geometry and metadata between the two sides.
 * The pointer and size helpers check each element count against the largest value whose byte size
 * still fits in a ulong before multiplying, and write 8-byte pointer values into slots obtained
 * from AllocateAt. A family of TryStore methods writes a numeric value through a pointer only when
 * it fits the target type, and returns false without writing otherwise. An integer type code maps
 * to a TbRxClass and back, and SetGeometryProperty uses that class to record property metadata as
 * numbered user strings on Rhino geometry. ConvertGeometryToEntity dispatches Grasshopper goo to
 * the matching pdf or pdb overload and reports the outcome as a Belvavia.ErrorStatus.
 */
using System;
using System.Collections.Generic;
using Rhino;
using Rhino.Geometry;
using GH_IO.Serialization;
using Grasshopper.Kernel;
using System.Runtime.InteropServices;
using Quavevia.Grasshopper;
using Grasshopper.Kernel.Attributes;
using Grasshopper.Kernel.Types;

internal partial class Module1
{
    internal static unsafe std.tq** GetArgumentPointer(std.tq** _Arg)
    {
        std.tq** b = _Arg;
        return b;
    }

    /// <summary>
    /// Gets the 8-byte slot at _Location from AllocateAt, copies into it the 8-byte pointer value
    /// stored at b, and returns the slot. The other Assign...Ptr methods follow the same steps for
    /// their own pointer types.
    /// </summary>
    internal static unsafe std.tq** AssignTqPtr(std.tq** _Location, std.tq** b)
    {
        std.tq** e = (std.tq**)AllocateAt(8ul, (void*)_Location);
        *(long*)e = *(long*)Module1.GetArgumentPointer(b);
        std.tq** h = e;
        return h;
    }

    internal static unsafe std.NativeBlock1** AssignTsPtr(std.NativeBlock1** _Location, std.NativeBlock1** b)
    {
        std.NativeBlock1** e = (std.NativeBlock1**)AllocateAt(8ul, (void*)_Location);
        *(long*)e = *(long*)Module1.PassThroughTsPointer(b);
        std.NativeBlock1** h = e;
        return h;
    }

    internal static unsafe std.NativeBlock3** AssignQfPtr(std.NativeBlock3** _Location, std.NativeBlock3** b)
    {
        std.NativeBlock3** e = (std.NativeBlock3**)AllocateAt(8ul, (void*)_Location);
        *(long*)e = *(long*)Module1.PassThroughQfPointer(b);
        std.NativeBlock3** h = e;
        return h;
    }

    internal static unsafe std.NativeBlock2** AssignTuPtr(std.NativeBlock2** _Location, std.NativeBlock2** b)
    {
        std.NativeBlock2** e = (std.NativeBlock2**)AllocateAt(8ul, (void*)_Location);
        *(long*)e = *(long*)Module1.PassThroughTuPointer(b);
        std.NativeBlock2** h = e;
        return h;
    }

    internal static unsafe std.ri* GetRiPointer(std.ri* _Arg)
    {
        std.ri* b = _Arg;
        return b;
    }

    internal static unsafe std.uh** AssignUhPtr(std.uh** _Location, std.uh** b)
    {
        std.uh** e = (std.uh**)AllocateAt(8ul, (void*)_Location);
        *(long*)e = *(long*)Module1.PassThroughUhPointer(b);
        std.uh** h = e;
        return h;
    }

    /// <summary>
    /// The limit is ulong.MaxValue / 40 rounded down, so any count that passes the check multiplies
    /// without wrapping. A larger count calls mak before the multiply. For example, a count of 3
    /// gives 120.
    /// </summary>
    internal static ulong ComputeSize40(ulong _Count)
    {
        ulong b;
        if (_Count > 461168601842738790ul)
        {
            Module1.mak();
        }
        b = _Count * 40ul;
        return b;
    }

    /// <summary>
    /// Same guard for 112-byte elements: 164703072086692425 × 112 still fits in a ulong. A count of
    /// 2 gives 224.
    /// </summary>
    internal static ulong ComputeSize112(ulong _Count)
    {
        ulong b;
        if (_Count > 164703072086692425ul)
        {
            Module1.mak();
        }
        b = _Count * 112ul;
        return b;
    }

    internal static unsafe std.ty* CastToTyPtr(std.vm* b)
    {
        std.ty* e = (std.ty*)b;
        return e;
    }
    internal static unsafe std.tz* CastToTzPtr(std.vn* b)
    {
        std.tz* e = (std.tz*)b;
        return e;
    }
    internal static unsafe std.ua* CastToUaPtr(std.vo* b)
    {
        std.ua* e = (std.ua*)b;
        return e;
    }
    internal static unsafe std.uc* CastToUcPtr(std.vp* b)
    {
        std.uc* e = (std.uc*)b;
        return e;
    }
    internal static unsafe std.vr* CastToVrPtr(std.vq* b)
    {
        std.vr* e = (std.vr*)b;
        return e;
    }

    /// <summary>
    /// Returns 2^61 − 1 whatever pointer is passed. That is ulong.MaxValue / 8 rounded down, the
    /// largest count of 8-byte elements whose byte size fits.
    /// </summary>
    internal static unsafe ulong GetMaxElementCount(std.vr* A_0)
    {
        ulong b;
        ulong h = 2305843009213693951ul;
        b = h;
        return b;
    }

    internal static unsafe std.uz* CastToUzPtr(std.vz* b)
    {
        std.uz* e = (std.uz*)b;
        return e;
    }

    internal static unsafe float* CastToFloatPtr(std.NativeBlock29* b)
    {
        float* e = (float*)b;
        return e;
    }

    /// <summary>
    /// Reads the first 8 bytes of the tuple as a pointer and returns that pointer. ReadUuidPointer
    /// does the same for the UUID tuple.
    /// </summary>
    internal static unsafe TbDbObjectId* ReadObjectIdPointer(std.NativeBlock55* _Tuple)
    {
        TbDbObjectId* b = *(TbDbObjectId**)_Tuple;
        return b;
    }

    internal static unsafe TbDbUUID* ReadUuidPointer(std.NativeBlock57* _Tuple)
    {
        TbDbUUID* b = *(TbDbUUID**)_Tuple;
        return b;
    }

    internal static unsafe std.ri* PassRiPointer(std.ri* _Val)
    {
        std.ri* b = _Val;
        return b;
    }

    internal static unsafe std.NativeBlock55* PassUuPointer(std.NativeBlock55* _Arg)
    {
        std.NativeBlock55* b = _Arg;
        return b;
    }

    internal static unsafe std.NativeBlock57* PassUxPointer(std.NativeBlock57* _Arg)
    {
        std.NativeBlock57* b = _Arg;
        return b;
    }

    /// <summary>
    /// Passes map the byte size, which is two bytes per char. For example, 16 chars free 32 bytes.
    /// The allocator argument is not used.
    /// </summary>
    internal static unsafe void DeallocateCharBuffer(std.wj* b, char* _Ptr, ulong _Count)
    {
        Module1.map((void*)_Ptr, _Count * 2ul);
    }

    /// <summary>
    /// Frees one char more than _Capacity, so a capacity of 7 releases 8 chars, or 16 bytes. The
    /// size must match the one used when the buffer was allocated.
    /// </summary>
    internal static unsafe void DeallocateCharBufferGrown(std.wj* _Al, char* _Old_ptr, ulong _Capacity)
    {
        Module1.DeallocateCharBuffer(_Al, _Old_ptr, _Capacity + 1ul);
    }

    internal static unsafe void ResetCharPointer(char** _Obj)
    {
    }

    /// <summary>
    /// The limit is ulong.MaxValue / 64 rounded down. For example, a count of 5 gives 320 bytes.
    /// </summary>
    internal static ulong ComputeSize64(ulong _Count)
    {
        ulong b;
        if (_Count > 288230376151711743ul)
        {
            Module1.mak();
        }
        b = _Count * 64ul;
        return b;
    }

    internal static unsafe std.wj* PassWjPointer(std.wj* b)
    {
        std.wj* e;
        std.wj* l = b;
        e = l;
        return e;
    }

    /// <summary>
    /// The PassWjPointer result is discarded. ozd is the step that acts on the object, and the same
    /// pointer is returned so the call can be chained.
    /// </summary>
    internal static unsafe std.wl* ConstructEmptyWrapper(std.wl* b, std._Zero_then_variadic_args_t A_0)
    {
        Module1.PassWjPointer((std.wj*)b);
        Module1.ozd((std.wk*)b);
        return b;
    }

    internal static unsafe void NoOpBxtyDestructor(std.wk._Bxty* b)
    {
    }

    /// <summary>
    /// DestroyWl ends in NoOpBxtyDestructor, which has an empty body, so destroying a wl changes no
    /// memory.
    /// </summary>
    internal static unsafe void DestroyWkBase(std.wk* b)
    {
        Module1.NoOpBxtyDestructor((std.wk._Bxty*)b);
    }

    internal static unsafe void DestroyWl(std.wl* b)
    {
        Module1.DestroyWkBase((std.wk*)b);
    }

    internal static unsafe std.wj* CastWlToWj(std.wl* b)
    {
        std.wj* e = (std.wj*)b;
        return e;
    }

    internal static unsafe std.wj* CastShToWj(std.sh* b)
    {
        std.wj* e = Module1.CastWlToWj((std.wl*)b);
        return e;
    }

    /// <summary>
    /// Returns long.MaxValue as the maximum char count whatever the argument. It matches the limit
    /// in ComputeCharByteCount.
    /// </summary>
    internal static unsafe ulong GetMaxSize(std.wj* A_0)
    {
        ulong b;
        ulong h = 9223372036854775807ul;
        b = h;
        return b;
    }

    internal static unsafe std.wj* CastWlToWjPtr(std.wl* b)
    {
        std.wj* e = (std.wj*)b;
        return e;
    }

    internal static unsafe std.wj* CastShToWjPtr(std.sh* b)
    {
        std.wj* e = Module1.CastWlToWjPtr((std.wl*)b);
        return e;
    }

    /// <summary>
    /// Chars are two bytes each, so the limit is long.MaxValue. At that limit the product is
    /// 18446744073709551614, which still fits.
    /// </summary>
    internal static ulong ComputeCharByteCount(ulong _Count)
    {
        ulong b;
        if (_Count > 9223372036854775807ul)
        {
            Module1.mak();
        }
        b = _Count * 2ul;
        return b;
    }

    /// <summary>
    /// The byte size comes from ComputeCharByteCount, so an oversized count reaches mak before any
    /// allocation. A request for 10 chars asks AllocateBytesChecked for 20 bytes.
    /// </summary>
    internal static unsafe char* AllocateCharBuffer(std.wj* b, ulong _Count)
    {
        char* e = (char*)Module1.AllocateBytesChecked(Module1.ComputeCharByteCount(_Count));
        return e;
    }

    /// <summary>
    /// The count is read through the pointer as a long and cast back to ulong, which keeps the bit
    /// pattern, so the value is the same as reading it as a ulong.
    /// </summary>
    internal static unsafe char* AllocateCharBufferFromPointer(std.wj* _Al, ulong* _Count)
    {
        char* b = Module1.AllocateCharBuffer(_Al, (ulong)(*(long*)_Count));
        return b;
    }

    internal static unsafe char** AssignCharPtr(char** _Location, char** b)
    {
        char** e = (char**)AllocateAt(8ul, (void*)_Location);
        *(long*)e = *(long*)Module1.PassCharPtrArg(b);
        char** h = e;
        return h;
    }

    internal static unsafe char** PassCharPtrPtr(char** _Val)
    {
        char** b = _Val;
        return b;
    }

    internal static unsafe char** PassCharPtrArg(char** _Arg)
    {
        char** b = _Arg;
        return b;
    }

    /// <summary>
    /// Both branches store the 8-byte pointer value held at b into the slot for _Obj. The
    /// AlwaysFalse result only decides whether the store goes through AssignCharPtr or is written
    /// directly.
    /// </summary>
    internal static unsafe void AssignCharPointerSafe(char** _Obj, char** b)
    {
        if (Module1.AlwaysFalse())
        {
            char** e = Module1.PassCharPtrArg(b);
            Module1.AssignCharPtr(Module1.PassCharPtrPtr(_Obj), e);
        }
        else
        {
            *(long*)AllocateAt(8ul, (void*)Module1.PassCharPtrPtr(_Obj)) = *(long*)Module1.PassCharPtrArg(b);
        }
    }

    internal static unsafe void CopyChars(char* _First1, char* _First2, ulong _Count)
    {
        Module1.ozy(_First1, _First2, _Count);
    }

    /// <summary>
    /// Copies exactly one 16-bit UTF-16 code unit from _Right to _Left.
    /// </summary>
    internal static unsafe void CopyWideChar(char* _Left, char* _Right)
    {
        *(ushort*)_Left = *(ushort*)_Right;
    }

    internal static ulong PassLength(ulong _Len)
    {
        ulong b = _Len;
        return b;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool GetDefaultFlag()
    {
        bool b;
        bool h = false;
        b = h;
        return b;
    }

    /// <summary>
    /// Compares the pointed-to values, not the addresses. When the values are equal it returns
    /// _Left, so 3 and 3 yield the _Left pointer.
    /// </summary>
    internal static unsafe ulong* MaxUlongPointer(ulong* _Left, ulong* _Right)
    {
        ulong* e;
        if ((ulong)(*(long*)_Left) < (ulong)(*(long*)_Right))
        {
            e = _Right;
        }
        else
        {
            e = _Left;
        }
        ulong* l = e;
        return l;
    }

    /// <summary>
    /// The subtraction happens before psa is called, so a _Value of 0 wraps to ulong.MaxValue.
    /// </summary>
    internal static uint ComputeBitCount(ulong _Value)
    {
        uint b = Module1.psa(_Value - 1ul) + 1u;
        return b;
    }

    internal static unsafe void ReleaseFakeProxy(std._Fake_proxy_ptr_impl* b)
    {
    }

    internal static unsafe std._Fake_proxy_ptr_impl* PassFakeProxy(std._Fake_proxy_ptr_impl* b, std._Fake_allocator* A_0, std._Container_base0* A_1)
    {
        std._Fake_proxy_ptr_impl* e;
        std._Fake_proxy_ptr_impl* l = b;
        e = l;
        return e;
    }

    internal static unsafe void ReleaseContainerBase(std._Container_base0* b, std._Fake_allocator* A_0)
    {
    }

    internal static unsafe std.sh* PassShPtr(std.sh* _Val)
    {
        std.sh* b = _Val;
        return b;
    }

    internal static void StoreMemoryOrder(std.memory_order _Order)
    {
    }

    internal static unsafe void ReleaseIteratorBase(std._Iterator_base0* b, void* A_0)
    {
    }

    /// <summary>
    /// The hash depends only on the UUID passed to psb. The object pointer b plays no part in it.
    /// </summary>
    internal static unsafe ulong ComputeUuidHash(std.vt* b, TbDbUUID* v)
    {
        ulong e;
        ulong l = Module1.psb(v);
        e = l;
        return e;
    }

    internal static unsafe void ReleaseContainer(std._Container_base0* b)
    {
    }

    internal static void _Check_memory_order(uint _Order)
    {
    }

    /// <summary>
    /// Rejects negative values before the unsigned comparison. For example, −1 returns false, 256
    /// returns false, and 200 writes 200.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool TryStoreByte(byte* t, int s)
    {
        ulong num = (ulong)s;
        bool result;
        if (s < 0)
        {
            result = false;
        }
        else if (num > 255UL)
        {
            result = false;
        }
        else
        {
            *t = (byte)s;
            result = true;
        }
        return result;
    }

    /// <summary>
    /// Accepts −128 through 127. For example, 128 returns false and leaves *t unchanged.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool TryStoreSByte(sbyte* t, int s)
    {
        int num = s;
        bool result;
        if (num < -128 || num > 127)
        {
            result = false;
        }
        else
        {
            *t = (sbyte)s;
            result = true;
        }
        return result;
    }

    /// <summary>
    /// Accepts 0 through 65535. For example, 70000 returns false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool TryStoreUShort(ushort* t, int s)
    {
        ulong num2 = (ulong)s;
        bool result;
        if (s < 0)
        {
            result = false;
        }
        else if (num2 > ushort.MaxValue)
        {
            result = false;
        }
        else
        {
            *t = (ushort)s;
            result = true;
        }
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool TryStoreShort(short* t, int s)
    {
        int num2 = s;
        bool result;
        if (num2 < short.MinValue || num2 > short.MaxValue)
        {
            result = false;
        }
        else
        {
            *t = (short)s;
            result = true;
        }
        return result;
    }

    /// <summary>
    /// Only the sign is tested in practice, because every non-negative int is within uint range.
    /// For example, −1 returns false and 5 stores 5.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool TryStoreUInt(uint* t, int s)
    {
        ulong num2 = (ulong)s;
        bool result;
        if (s < 0)
        {
            result = false;
        }
        else if (num2 > uint.MaxValue)
        {
            result = false;
        }
        else
        {
            *t = (uint)s;
            result = true;
        }
        return result;
    }

    /// <summary>
    /// A negative s is rejected before the widening cast. Without that check, −1 would become
    /// 18446744073709551615.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool TryStoreULong(ulong* t, int s)
    {
        ulong num2 = (ulong)s;
        bool result;
        if (s < 0)
        {
            result = false;
        }
        else if (num2 > ulong.MaxValue)
        {
            result = false;
        }
        else
        {
            *t = (ulong)s;
            result = true;
        }
        return result;
    }

    /// <summary>
    /// Every int widens exactly to long, so the value is stored as is.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool TryStoreLong(long* t, int s)
    {
        long num2 = (long)s;
        bool result;
        if (num2 < long.MinValue || num2 > long.MaxValue)
        {
            result = false;
        }
        else
        {
            *t = (long)s;
            result = true;
        }
        return result;
    }

    /// <summary>
    /// Every int lies within float range, but floats hold only 24 significant bits. For example,
    /// 16777217 is stored as 16777216.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool TryStoreFloat(float* t, int s)
    {
        float num2 = (float)s;
        bool result;
        if (num2 < float.MinValue || num2 > float.MaxValue)
        {
            result = false;
        }
        else
        {
            *t = (float)s;
            result = true;
        }
        return result;
    }

    /// <summary>
    /// Every int value is exactly representable as a double, so the stored value equals s.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool TryStoreDouble(double* t, int s)
    {
        double num2 = (double)s;
        bool result;
        if (num2 < double.MinValue || num2 > double.MaxValue)
        {
            result = false;
        }
        else
        {
            *t = (double)s;
            result = true;
        }
        return result;
    }

    /// <summary>
    /// Every byte value, 0 to 255, is within int range.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool TryStoreIntFromByte(int* t, byte s)
    {
        uint num = (uint)s;
        bool result;
        if (num > int.MaxValue)
        {
            result = false;
        }
        else
        {
            *t = (int)s;
            result = true;
        }
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool TryStoreIntFromSByte(int* t, sbyte s)
    {
        int num = s;
        bool result;
        if (num < int.MinValue || num > int.MaxValue)
        {
            result = false;
        }
        else
        {
            *t = (int)s;
            result = true;
        }
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool TryStoreIntFromUShort(int* t, ushort s)
    {
        uint num2 = (uint)s;
        bool result;
        if (num2 > int.MaxValue)
        {
            result = false;
        }
        else
        {
            *t = (int)s;
            result = true;
        }
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool TryStoreIntFromShort(int* t, short s)
    {
        int num2 = s;
        bool result;
        if (num2 < int.MinValue || num2 > int.MaxValue)
        {
            result = false;
        }
        else
        {
            *t = (int)s;
            result = true;
        }
        return result;
    }

    /// <summary>
    /// Values above int.MaxValue return false. For example, 3000000000 is rejected.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool TryStoreIntFromUInt(int* t, uint s)
    {
        ulong num2 = (ulong)s;
        bool result;
        if (num2 > int.MaxValue)
        {
            result = false;
        }
        else
        {
            *t = (int)s;
            result = true;
        }
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool TryStoreInt(int* t, int s)
    {
        int num2 = s;
        bool result;
        if (num2 < int.MinValue || num2 > int.MaxValue)
        {
            result = false;
        }
        else
        {
            *t = (int)s;
            result = true;
        }
        return result;
    }

    /// <summary>
    /// Only the upper bound matters for an unsigned source. For example, 2147483648 returns false
    /// and 7 stores 7.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool TryStoreIntFromULong(int* t, ulong s)
    {
        ulong num2 = s;
        bool result;
        if (num2 > int.MaxValue)
        {
            result = false;
        }
        else
        {
            *t = (int)s;
            result = true;
        }
        return result;
    }

    /// <summary>
    /// For example, 2147483648 returns false and −2147483648 stores as is.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool TryStoreIntFromLong(int* t, long s)
    {
        long num2 = s;
        bool result;
        if (num2 < int.MinValue || num2 > int.MaxValue)
        {
            result = false;
        }
        else
        {
            *t = (int)s;
            result = true;
        }
        return result;
    }

    /// <summary>
    /// The float literal bounds are the nearest float values to the int limits. Accepted values are
    /// cast with truncation toward zero, so 2.9f stores 2.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool TryStoreIntFromFloat(int* t, float s)
    {
        float num2 = s;
        bool result;
        if (num2 < -2.14748365E+09f || num2 > 2.14748365E+09f)
        {
            result = false;
        }
        else
        {
            *t = (int)s;
            result = true;
        }
        return result;
    }

    /// <summary>
    /// Bounds are the exact int limits, and any fraction is cut toward zero. For example, −3.9
    /// stores −3, and 2147483647.5 is rejected because it exceeds 2147483647.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool TryStoreIntFromDouble(int* t, double s)
    {
        double num2 = s;
        bool result;
        if (num2 < -2.147483648E+09 || num2 > 2.147483647E+09)
        {
            result = false;
        }
        else
        {
            *t = (int)s;
            result = true;
        }
        return result;
    }

    internal static unsafe char* GetStringChars2(TbString* b)
    {
        char* e = Module1.pmv(b);
        return e;
    }

    internal static unsafe TbString* SetStringChars(TbString* b, char* pwsz)
    {
        TbString* e = Module1.psg(b, pwsz);
        return e;
    }

    internal static unsafe char* PassCharPointer(char* _Ptr)
    {
        char* b;
        char* h = _Ptr;
        b = h;
        return b;
    }

    /// <summary>
    /// When pbm reports true, the chars are read through the pointer stored at the start of the
    /// object. Otherwise the object's own bytes are used as the characters.
    /// </summary>
    internal static unsafe char* GetWkChars(std.wk* b)
    {
        char* e = (char*)b;
        if (Module1.pbm(b))
        {
            e = Module1.PassCharPointer(*(char**)b);
        }
        char* h = e;
        return h;
    }

    internal static unsafe char* GetShChars(std.sh* b)
    {
        char* e = Module1.GetWkChars((std.wk*)b);
        return e;
    }

    internal static unsafe TbDbSymbolUtilities.Services* GetSymbolServicesInstance()
    {
        TbDbSymbolUtilities.Services* b;
        TbDbSymbolUtilities.Services* h =
            Module1.pst();
        b = h;
        return b;
    }

    internal static unsafe TbDbSymbolUtilities.Services* tbdbSymUtil()
    {
        TbDbSymbolUtilities.Services* b = Module1.GetSymbolServicesInstance();
        return b;
    }

    /// <summary>
    /// Maps a type code from −4 to 11 to one TbRxClass getter. The code is shifted by 4 to form the
    /// switch index.
    /// </summary>
    internal static unsafe TbRxClass* GetClassByType(int type)
    {
        TbRxClass* b;
        TbRxClass* h;
        int l = type;
        // Subtracting −4 adds 4, so −4 becomes case 0 (lvr), 0 becomes case 4 (pmh) and 11 becomes
        // case 15 (lhy).
        int n = l - -4;
        switch (n)
        {
            case 0:
                h = Module1.lvr();
                break;
            case 1:
                h = Module1.lvx();
                break;
            case 2:
                h = Module1.lib();
                break;
            case 3:
                h = Module1.pca();
                break;
            case 4:
                h = Module1.pmh();
                break;
            case 5:
                h = Module1.lhe();
                break;
            case 6:
                h = Module1.pci();
                break;
            case 7:
                h = Module1.pch();
                break;
            case 8:
                h = Module1.pcg();
                break;
            case 9:
                h = Module1.lws();
                break;
            case 10:
                h = Module1.pcf();
                break;
            case 11:
                h = Module1.pce();
                break;
            case 12:
                h = Module1.pcd();
                break;
            case 13:
                h = Module1.pcc();
                break;
            case 14:
                h = Module1.pcb();
                break;
            case 15:
                h = Module1.lhy();
                break;
            // Out-of-range codes fall back to the same class as code 0.
            default:
                h = Module1.pmh();
                break;
        }
        b = h;
        return b;
    }

    /// <summary>
    /// Reverses GetClassByType: each getter yields the code that GetClassByType maps to it, for
    /// example lhe to 1 and lvr to −4. Checks run in the order written, and the first getter for
    /// which pje returns true decides the result.
    /// </summary>
    internal static unsafe int GetClassKind(TbRxClass* pClassType)
    {
        int b;
        if (Module1.pje(pClassType, Module1.pmh()))
        {
            b = 0;
        }
        else if (Module1.pje(pClassType, Module1.lhe()))
        {
            b = 1;
        }
        else if (Module1.pje(pClassType, Module1.pch()))
        {
            b = 3;
        }
        else if (Module1.pje(pClassType, Module1.pcg()))
        {
            b = 4;
        }
        else if (Module1.pje(pClassType, Module1.lws()))
        {
            b = 5;
        }
        else if (Module1.pje(pClassType, Module1.pcf()))
        {
            b = 6;
        }
        else if (Module1.pje(pClassType, Module1.pce()))
        {
            b = 7;
        }
        else if (Module1.pje(pClassType, Module1.pcd()))
        {
            b = 8;
        }
        else if (Module1.pje(pClassType, Module1.pcc()))
        {
            b = 9;
        }
        else if (Module1.pje(pClassType, Module1.pcb()))
        {
            b = 10;
        }
        else if (Module1.pje(pClassType, Module1.lhy()))
        {
            b = 11;
        }
        else if (Module1.pje(pClassType, Module1.pci()))
        {
            b = 2;
        }
        else if (Module1.pje(pClassType, Module1.pca()))
        {
            b = -1;
        }
        else if (Module1.pje(pClassType, Module1.lib()))
        {
            b = -2;
        }
        else if (Module1.pje(pClassType, Module1.lvx()))
        {
            b = -3;
        }
        else if (Module1.pje(pClassType, Module1.lvr()))
        {
            b = -4;
        }
        else
        {
            // An unmatched class is passed to pjl and then reported as −1. That is the same code
            // pca yields, so −1 alone does not tell the two cases apart.
            Module1.pjl(pClassType);
            b = -1;
        }
        return b;
    }

    /// <summary>
    /// Starts from tbdbHostApplicationServices, passes that result to kii, and then passes the kii
    /// result, viewed as a TbRxObject, to khq for the database.
    /// </summary>
    internal static unsafe GhDbDatabase* GetDatabaseForCurrentHost()
    {
        GhDbDatabase* b = Module1.khq((TbRxObject*)Module1.kii(Module1.tbdbHostApplicationServices()));
        return b;
    }

    /// <summary>
    /// Stores one property as five numbered user strings (name, category, description, type and
    /// scope) under a shared index. __GH_NumProperties__ holds the slot count.
    /// </summary>
    internal static void SetGeometryPropertyMetadata(Rhino.Geometry.GeometryBase pGeometry, [MarshalAs(UnmanagedType.U1)] bool isByDocument, string pName, string pCategory, string pDescription, string pType)
    {
        int index = 0;
        string numProperties = pGeometry.GetUserString("__GH_NumProperties__");
        // With no count stored yet, the property takes slot 0 and the count becomes "1".
        if (string.IsNullOrEmpty(numProperties))
        {
            index = 0;
            pGeometry.SetUserString("__GH_NumProperties__", "1");
        }
        else
        {
            // A stored count that is not a valid integer makes int.Parse throw before any user
            // string is written.
            int count = int.Parse(numProperties);
            int i = 0;
            for (; i < count; i++)
            {
                string nameKey = string.Format("__GH_PropName_{0}__", i);
                string existingName = pGeometry.GetUserString(nameKey);
                // The match is case-sensitive and uses the current culture. A slot with no name
                // string reads as null, and a non-null pName then compares as unequal.
                if (pName.CompareTo(existingName) == 0)
                {
                    index = i;
                    break;
                }
            }

            // When no name matched, i equals count. The property is then appended. For example,
            // with count "2" and names Width and Height, Depth takes slot 2 and the count becomes
            // "3".
            if (i == count)
            {
                index = count;
                count++;
                pGeometry.SetUserString("__GH_NumProperties__", count.ToString());
            }
        }

        string text7 = string.Format("__GH_PropName_{0}__", index);
        string text6 = string.Format("__GH_PropCateg_{0}__", index);
        string text5 = string.Format("__GH_PropDesc_{0}__", index);
        string text4 = string.Format("__GH_PropType_{0}__", index);
        string text3 = string.Format("__GH_PropScope_{0}__", index);
        // A matched slot has all five strings overwritten, so re-setting a name replaces its
        // category, description, type and scope.
        pGeometry.SetUserString(text7, pName);
        pGeometry.SetUserString(text6, pCategory);
        pGeometry.SetUserString(text5, pDescription);
        pGeometry.SetUserString(text4, pType);
        string text2;
        if (isByDocument)
        {
            text2 = "ByDocument";
        }
        else
        {
            text2 = "ByObject";
        }
        pGeometry.SetUserString(text3, text2);
    }

    /// <summary>
    /// The type string is built from the char pointer that pjl returns for pClass. The method
    /// returns OK whenever the metadata calls return normally.
    /// </summary>
    internal static unsafe Belvavia.ErrorStatus SetGeometryProperty(Rhino.Geometry.GeometryBase pGeometry, TbRxClass* pClass, [MarshalAs(UnmanagedType.U1)] bool isByDocument, string pName, string pCategory, string pDescription)
    {
        Module1.SetGeometryPropertyMetadata(pGeometry, isByDocument, pName, pCategory, pDescription, new string(Module1.pjl(pClass)));
        Belvavia.ErrorStatus b = Belvavia.ErrorStatus.OK;
        return b;
    }

    /// <summary>
    /// Category and property names are compared case-insensitively with invariant culture. The
    /// first category whose name matches receives the property unless it already lists it, and the
    /// method then returns without looking at later categories.
    /// </summary>
    internal static void AddPropertyToCategory(List<Quavevia.Grasshopper.i_Category> pCategories, string pCategoryName, string pName)
    {
        foreach (Quavevia.Grasshopper.i_Category category in pCategories)
        {
            if (category.pName.Equals(pCategoryName, StringComparison.InvariantCultureIgnoreCase))
            {
                foreach (string property in category.pProperties)
                {
                    if (property.Equals(pName, StringComparison.InvariantCultureIgnoreCase))
                    {
                        return;
                    }
                }
                category.pProperties.Add(pName);
                return;
            }
        }

        // When no category name matched, a new category holding only pName is appended to the end
        // of the list.
        Quavevia.Grasshopper.i_Category newCategory = new Quavevia.Grasshopper.i_Category();
        newCategory.pName = pCategoryName;
        newCategory.pProperties = new List<string>();
        newCategory.pProperties.Add(pName);
        pCategories.Add(newCategory);
    }

    /// <summary>
    /// Keeps category order and then property order. A name listed under two categories appears
    /// twice.
    /// </summary>
    internal static List<string> FlattenCategoryProperties(List<Quavevia.Grasshopper.i_Category> pCategories)
    {
        List<string> list = new List<string>();
        foreach (Quavevia.Grasshopper.i_Category category2 in pCategories)
        {
            foreach (string item in category2.pProperties)
            {
                list.Add(item);
            }
        }
        List<string> result = list;
        return result;
    }

    /// <summary>
    /// Suffixes are added in a fixed order. Neither flag gives "Arial Normal", and both flags give
    /// "Arial Bold Italic".
    /// </summary>
    internal static unsafe string BuildFontStyleName(char* pTypeface, [MarshalAs(UnmanagedType.U1)] bool bold, [MarshalAs(UnmanagedType.U1)] bool italic)
    {
        string text = null;
        text = new string(pTypeface);
        if (!bold && !italic)
        {
            text += " Normal";
        }
        if (bold)
        {
            text += " Bold";
        }
        if (italic)
        {
            text += " Italic";
        }
        string result = text;
        return result;
    }

    /// <summary>
    /// The vector's components are read Z first, but they are passed to pnq in X, Y, Z order. The
    /// same scale pointer is returned.
    /// </summary>
    internal static unsafe TbGeScale3d* ScaleFromVector(TbGeScale3d* b, Rhino.Geometry.Vector3d vector)
    {
        TbGeScale3d* e;
        double l = vector.Z;
        double n = vector.Y;
        double p = vector.X;
        Module1.pnq(b, p, n, l);
        e = b;
        return e;
    }

    /// <summary>
    /// Builds an affine matrix whose first three columns are the plane's X, Y and Z axes and whose
    /// fourth column is the origin. It maps plane-local coordinates to world coordinates. For
    /// example, the local point (1,0,0) goes to Origin + XAxis.
    /// </summary>
    internal static Rhino.Geometry.Transform PlaneToTransform(Rhino.Geometry.Plane plane)
    {
        Rhino.Geometry.Transform b;

        Rhino.Geometry.Transform e = new Rhino.Geometry.Transform()
        {
            M00 = plane.XAxis.X,
            M10 = plane.XAxis.Y,
            M20 = plane.XAxis.Z,
            M30 = 0.0,

            M01 = plane.YAxis.X,
            M11 = plane.YAxis.Y,
            M21 = plane.YAxis.Z,
            M31 = 0.0,

            M02 = plane.ZAxis.X,
            M12 = plane.ZAxis.Y,
            M22 = plane.ZAxis.Z,
            M32 = 0.0,

            M03 = plane.Origin.X,
            M13 = plane.Origin.Y,
            M23 = plane.Origin.Z,
            M33 = 1.0
        };

        b = e;
        return b;
    }

    /// <summary>
    /// Reads the X axis from column 0, the Y axis from column 1 and the origin from column 3.
    /// Column 2 is not read.
    /// </summary>
    internal static Rhino.Geometry.Plane TransformToPlane(Rhino.Geometry.Transform xForm)
    {
        Rhino.Geometry.Plane b;

        double M21 = xForm.M21;
        double M11 = xForm.M11;
        double M01 = xForm.M01;
        var yAxis = new Rhino.Geometry.Vector3d(M01, M11, M21);

        double M20 = xForm.M20;
        double M10 = xForm.M10;
        double M00 = xForm.M00;
        var xAxis = new Rhino.Geometry.Vector3d(M00, M10, M20);

        double M23 = xForm.M23;
        double M13 = xForm.M13;
        double M03 = xForm.M03;
        var origin = new Point3d(M03, M13, M23);

        // The Z axis comes from the Plane constructor's handling of the two axis vectors, not from
        // the matrix.
        Plane res = new Rhino.Geometry.Plane(origin, xAxis, yAxis);

        b = res;
        return b;
    }

    /// <summary>
    /// pvf always runs first. Bit 0 of A_0 then decides whether the 16-byte block at b is also
    /// freed, and other bits are ignored. The original pointer is returned either way.
    /// </summary>
    internal static unsafe void* DeleteBrepSolid(TbGeBrepSolid* b, uint A_0)
    {
        Module1.pvf(b);
        if ((A_0 & 1u) != 0u)
        {
            Module1.delete((void*)b, 16ul);
        }
        void* e = (void*)b;
        return e;
    }

    /// <summary>
    /// The Brep, Extrusion, Mesh, SubD and Surface goo types go straight to the matching pdf
    /// overload. Box and Curve need their own handling, and any other type yields no entity.
    /// </summary>
    internal static unsafe Belvavia.ErrorStatus ConvertGeometryToEntity(IGH_GeometricGoo pGeometry, TbDbEntity** pEntity)
    {
        Belvavia.ErrorStatus b;
        if (pGeometry is Grasshopper.Kernel.Types.GH_Brep)
        {
            b = Module1.pdf((pGeometry as Grasshopper.Kernel.Types.GH_Brep).Value, pEntity);
        }
        else if (pGeometry is Grasshopper.Kernel.Types.GH_Extrusion)
        {
            b = Module1.pdf((pGeometry as Grasshopper.Kernel.Types.GH_Extrusion).Value, pEntity);
        }
        else if (pGeometry is Grasshopper.Kernel.Types.GH_Mesh)
        {
            b = Module1.pdf((pGeometry as Grasshopper.Kernel.Types.GH_Mesh).Value, pEntity);
        }
        else if (pGeometry is Grasshopper.Kernel.Types.GH_SubD)
        {
            b = Module1.pdf((pGeometry as Grasshopper.Kernel.Types.GH_SubD).Value, pEntity);
        }
        else if (pGeometry is Grasshopper.Kernel.Types.GH_Surface)
        {
            b = Module1.pdf((pGeometry as Grasshopper.Kernel.Types.GH_Surface).Value, pEntity);
        }
        else
        {
            Belvavia.ErrorStatus e;
            // A box is turned into an extrusion first and then goes through the extrusion overload
            // of pdf.
            if (pGeometry is Grasshopper.Kernel.Types.GH_Box)
            {
                Box box = (pGeometry as Grasshopper.Kernel.Types.GH_Box).Value;
                b = Module1.pdf(box.ToExtrusion(), pEntity);
            }
            else if (pGeometry is Grasshopper.Kernel.Types.GH_Curve)
            {
                *pEntity = Module1.pdb((pGeometry as Grasshopper.Kernel.Types.GH_Curve).Value);
                // pdb reports failure only by returning null, and that null is mapped to
                // eInvSettings.
                if (*pEntity != null)
                {
                    e = Belvavia.ErrorStatus.OK;
                }
                else
                {
                    e = Belvavia.ErrorStatus.eInvSettings;
                }
                b = e;
            }
            else
            {
                *pEntity = null;
                // Any other goo type leaves *pEntity null and reports eInvDxfName.
                b = Belvavia.ErrorStatus.eInvDxfName;
            }
        }
        return b;
    }
}
