// Stand-in for the CAD host's managed SDK (RhinoCommon): handing documents and geometry to native
// code. A pointer here is a GCHandle to the managed object, one per object, so it maps back to it.
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Rhino.Geometry;

namespace Rhino.Runtime
{
    public static class Interop
    {
        private static readonly ConditionalWeakTable<object, object> s_handles = new ConditionalWeakTable<object, object>();

        private static IntPtr PointerOf(object target)
        {
            if (target == null)
            {
                return IntPtr.Zero;
            }
            return (IntPtr)s_handles.GetValue(target, t => GCHandle.ToIntPtr(GCHandle.Alloc(t)));
        }

        private static object TargetOf(IntPtr pointer)
        {
            return pointer == IntPtr.Zero ? null : GCHandle.FromIntPtr(pointer).Target;
        }

        public static IntPtr NativeRhinoDocPointer(RhinoDoc doc) => PointerOf(doc);
        public static IntPtr NativeGeometryConstPointer(GeometryBase geometry) => PointerOf(geometry);
        public static GeometryBase CreateFromNativePointer(IntPtr pGeometry) => TargetOf(pGeometry) as GeometryBase;
    }
}

namespace Rhino.Runtime.InteropWrappers
{
    // The plug-ins open this namespace but call nothing in it.
    public class StringWrapper
    {
    }
}

namespace Rhino.FileIO
{
    // The plug-ins open this namespace but call nothing in it.
    public class File3dm
    {
    }
}
