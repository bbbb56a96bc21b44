/*
 * Provides the shared base for option values passed through Grasshopper as goo. Its default
 * IGH_Goo members write and read nothing, refuse every cast, report valid and return no proxy or
 * script value, so subclasses override only what they need. Each option also carries a style id
 * that can be copied into a native id buffer.
 */
using System;
using System.Runtime.CompilerServices;
using GH_IO.Serialization;
using Grasshopper.Kernel.Types;
using Grasshopper.Kernel;

namespace Quavevia.Grasshopper
{
    public abstract partial class TB_Option : IGH_Goo
    {
        /// <summary>
        /// Copies only the style id; subclass fields are left for the subclass constructor to set.
        /// </summary>
        public TB_Option(TB_Option other)
        {
            mStyleId = other.mStyleId;
        }

        public TB_Option()
        {
        }

        /// <summary>
        /// Clears the caller's buffer before writing mStyleId widened to ulong, then returns the
        /// same pointer so the call can be used inline. KeepAlive holds this object until the write
        /// has finished.
        /// </summary>
        public unsafe TbDbObjectId* styleId(TbDbObjectId* val)
        {
            Module1.ClearObjectId(val);
            Module1.WriteObjectIdValue(val, (ulong)(long)mStyleId);
            GC.KeepAlive(this);
            return val;
        }

        // Returns true if properly written
        public virtual bool Write(GH_IO.Serialization.GH_IWriter writer) { return true; }
        // Returns true if properly read
        public virtual bool Read(GH_IO.Serialization.GH_IReader reader) { return true; }

        public virtual IGH_GooProxy EmitProxy() { return null; }

        public virtual bool CastFrom(object source) { return false; }
        public virtual bool CastTo<T>(ref T target) { return false; }

        public virtual object ScriptVariable() { return null; }

        public virtual bool IsValid { get { return true; } }
        public virtual string IsValidWhyNot { get { return ""; } }
        public virtual string TypeDescription { get { return "VisualARQ " + TypeName; } }
    }
}
