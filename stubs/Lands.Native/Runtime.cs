// Stands in for the C++/CLI start-up support of the plug-in's mixed-mode assembly (module load and unload); built, never called at start.
using System;

namespace b
{
    internal struct LanguageSupport { }
    internal enum Progress { NotStarted }
    internal sealed class ThisModule { }
    internal class ModuleLoadException : Exception
    {
        public ModuleLoadException(string message) : base(message) { }
        public ModuleLoadException(string message, Exception innerException) : base(message, innerException) { }
    }
    internal class ModuleLoadExceptionHandlerException : ModuleLoadException
    {
        public ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException) : base(message, innerException) { Data["NestedException"] = nestedException; }
    }
    internal sealed class ModuleUninitializer
    {
        internal static readonly ModuleUninitializer _ModuleUninitializer = new ModuleUninitializer();
        /// <summary>
        /// Here the handler is added straight to DomainUnload; the C++/CLI runtime's uninitializer
        /// instead stacks handlers and runs them last-first on domain unload and on process exit.
        /// </summary>
        internal void AddHandler(EventHandler handler) { AppDomain.CurrentDomain.DomainUnload += handler; }
    }
}

internal enum __scrt_native_startup_state { uninitialized, initializing, initialized }

internal partial class Module1
{
    internal static bool ozi, ozk, ozn, ozq, IsActive;
    internal static int ozl, ActiveCount, PrimaryCounter, SavedPointerCount;
    internal static uint __scrt_native_dllmain_reason = uint.MaxValue;
    internal static __scrt_native_startup_state __scrt_current_native_startup_state;
    internal static b.Progress PrimaryProgress, SecondaryProgress, TertiaryProgress, QuaternaryProgress;
    internal unsafe static void* SavedPointer;
    internal unsafe static delegate*<void>* pbq, pbu, __onexitbegin_app_domain, __onexitend_app_domain;
    internal static ulong pbr, __exit_list_size_app_domain;
}
