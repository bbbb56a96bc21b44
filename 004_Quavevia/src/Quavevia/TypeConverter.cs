using System;

namespace Quavevia
{
    // Writes a managed value into the native object at pNativeObject; false when it cannot.
    public delegate bool TypeConverter(object pObject, IntPtr pNativeObject);

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct)]
    public sealed class TypeConverterAttribute : Attribute
    {
        private readonly TypeConverter mConverter;
        public TypeConverterAttribute(TypeConverter converter) { mConverter = converter; }
        public bool Convert(object pObject, IntPtr pNativeObject) { return mConverter != null && mConverter(pObject, pNativeObject); }
    }
}
