// Stands in for the native half of the plug-in's mixed-mode assembly: the C++/CLI runtime's module state, built but never called at start-up.
using System;
using System.Runtime.CompilerServices;
using System.Security;

internal enum __scrt_native_startup_state { uninitialized, initializing, initialized }

internal partial class Module1
{
    internal static unsafe void* encodedHandle;
    internal static unsafe GhRxImpService* gpService;
    internal static int initCount, kew, kff, kfg;
    internal static bool kfc, kfe, kfh, kfi, kfk;
    internal static c.Progress kez, kfb, kfj, kfl;
    internal static ulong kfx, __exit_list_size_app_domain;
    internal static unsafe delegate*<void>* kfw, kga, __onexitbegin_app_domain, __onexitend_app_domain;
    internal static __scrt_native_startup_state __scrt_current_native_startup_state;
    internal static uint __scrt_native_dllmain_reason = uint.MaxValue;
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)] [SuppressUnmanagedCodeSecurity] internal unsafe static extern void delete(void* p0, ulong p1);
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)] [SuppressUnmanagedCodeSecurity] internal static extern System.Reflection.Assembly kgi(object p0, ResolveEventArgs p1);
}

namespace TbDb
{
    internal static class NativeMethods { [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)] [SuppressUnmanagedCodeSecurity] internal unsafe static extern void self_dtor(UnitsValue* p0); }
}
