/*
 * Eight-byte opaque struct matching a native layout; ProcessUnits passes its address to
 * NativeMethods.self_dtor.
 */
namespace TbDb
{
  using System.Runtime.InteropServices;

  [StructLayout(LayoutKind.Sequential, Size=8), System.Runtime.CompilerServices.NativeCppClass()]
  internal struct UnitsValue
  {
    long nativeData;

    [System.Runtime.CompilerServices.SpecialName]
    public unsafe static void ProcessUnits(UnitsValue* A_0)
    {
      NativeMethods.self_dtor(A_0);
    }
  }
}
