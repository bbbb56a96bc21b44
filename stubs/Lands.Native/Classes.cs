// Stands in for the native half of the plug-in's mixed-mode assembly: the engine's class descriptor of the species objects.
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    static IntPtr specieClass;

    // A descriptor is a native block: the parent descriptor, then the name as a wide string.
    internal static unsafe TbRxClass* CreateSpecieClass()
    {
        if (specieClass == IntPtr.Zero)
        {
            specieClass = Marshal.AllocHGlobal(16);
            ((IntPtr*)specieClass)[0] = (IntPtr)Quavevia.Grasshopper.Types.TB_Object.Class;
            ((IntPtr*)specieClass)[1] = Marshal.StringToHGlobalUni("GarlaViaSpecie");
        }
        return (TbRxClass*)specieClass;
    }
}
