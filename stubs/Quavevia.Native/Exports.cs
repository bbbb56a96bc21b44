// Stands in for the native half of the plug-in's mixed-mode assembly: the engine's exported functions reached through `using static`.
using System;
using System.Runtime.CompilerServices;
using System.Security;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;

internal static partial class TbDbExports
{
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)] [SuppressUnmanagedCodeSecurity] internal unsafe static extern bool lqw(IGH_Goo p0, ref string p1);
}

internal static partial class TbGhExports
{
}

internal static partial class TbRfExports
{
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)] [SuppressUnmanagedCodeSecurity] internal unsafe static extern TbRxClass* pog();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)] [SuppressUnmanagedCodeSecurity] internal unsafe static extern TbRxClass* poh();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)] [SuppressUnmanagedCodeSecurity] internal unsafe static extern TbRxClass* poi();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)] [SuppressUnmanagedCodeSecurity] internal unsafe static extern TbRxClassDetailsPE* poj(TbRxClass* p0, TbRxClass* p1);
}

internal static partial class TbRlExports
{
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)] [SuppressUnmanagedCodeSecurity] internal unsafe static extern void tbutDelBuffer(void** p0);
}

internal static partial class TbRxExports
{
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)] [SuppressUnmanagedCodeSecurity] internal unsafe static extern TbRxClass* lay();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)] [SuppressUnmanagedCodeSecurity] internal unsafe static extern TbRxClass* laz();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)] [SuppressUnmanagedCodeSecurity] internal unsafe static extern TbRxClass* lbi();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)] [SuppressUnmanagedCodeSecurity] internal unsafe static extern void ltr(es* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)] [SuppressUnmanagedCodeSecurity] internal unsafe static extern void lul(eq* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)] [SuppressUnmanagedCodeSecurity] internal unsafe static extern TbRxClass* lux();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)] [SuppressUnmanagedCodeSecurity] internal unsafe static extern void lvg(oh* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)] [SuppressUnmanagedCodeSecurity] internal unsafe static extern TbRxClass* lwd();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)] [SuppressUnmanagedCodeSecurity] internal unsafe static extern TbRxClass* lwe();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)] [SuppressUnmanagedCodeSecurity] internal unsafe static extern TbRxClass* lwf();
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)] [SuppressUnmanagedCodeSecurity] internal unsafe static extern TbRxClass* lwg();
}

internal static partial class TbStlExports
{
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)] [SuppressUnmanagedCodeSecurity] internal unsafe static extern bool lxl(std.NativeBlock35* p0, ulong p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)] [SuppressUnmanagedCodeSecurity] internal unsafe static extern void lyu(std.qk* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)] [SuppressUnmanagedCodeSecurity] internal unsafe static extern void lzd(std.NativeBlock42* p0, std.piecewise_construct_t* p1, std.NativeBlock56* p2, std.qh* p3);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)] [SuppressUnmanagedCodeSecurity] internal unsafe static extern void lzi(std.NativeBlock42* p0);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)] [SuppressUnmanagedCodeSecurity] internal unsafe static extern int ppd(ulong p0);
}
