// Stands in for the native half of the plug-in's mixed-mode assembly: the engine's class
// descriptors (name and parent), their kind-of test and their names.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal partial class Module1
{
    // A descriptor is a native block: the parent descriptor, then the name as a wide string.
    static readonly Dictionary<string, IntPtr> classDescriptors = new Dictionary<string, IntPtr>();

    static unsafe TbRxClass* DescribeClass(string name, TbRxClass* parent)
    {
        lock (classDescriptors)
        {
            if (!classDescriptors.TryGetValue(name, out IntPtr block))
            {
                block = Marshal.AllocHGlobal(16);
                ((IntPtr*)block)[0] = (IntPtr)parent;
                ((IntPtr*)block)[1] = Marshal.StringToHGlobalUni(name);
                classDescriptors[name] = block;
            }
            return (TbRxClass*)block;
        }
    }

    internal static unsafe TbRxClass* pjd() => DescribeClass("TB_Object", null);
    internal static unsafe TbRxClass* pjb() => DescribeClass("TB_Entity", pjd());
    internal static unsafe TbRxClass* pjc() => DescribeClass("TB_Block", pjd());
    internal static unsafe TbRxClass* pja() => DescribeClass("TB_Text", pjb());
    internal static unsafe TbRxClass* piz() => DescribeClass("TB_BlockReference", pjb());
    internal static unsafe TbRxClass* piy() => DescribeClass("TB_Hatch", pjb());
    internal static unsafe TbRxClass* pix() => DescribeClass("TB_HatchPattern", pjd());
    internal static unsafe TbRxClass* piw() => DescribeClass("TB_Linetype", pjd());
    internal static unsafe TbRxClass* piv() => DescribeClass("TB_Parameter", pjd());
    internal static unsafe TbRxClass* pmh() => DescribeClass("TbRxTextString", null);

    // True when pClass is pBase or derives from it.
    internal static unsafe bool pje(TbRxClass* pClass, TbRxClass* pBase)
    {
        for (; pClass != null; pClass = (TbRxClass*)((IntPtr*)pClass)[0])
            if (pClass == pBase)
                return true;
        return false;
    }

    internal static unsafe char* pjl(TbRxClass* pClass) => (char*)((IntPtr*)pClass)[1];
}
