/*
 * Builds error and warning messages into a caller's list, and declares fixed-size structs whose
 * static initializers pass their own pointer to Module1 routines (tnz, tri). EMessage is filled
 * only through AddWarning and AddError, which set both fields.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using static Module1;

namespace Lands.Grasshopper.Components
{
    /// <summary>
    /// Helper class to manage a message with type info
    /// </summary>
    public struct EMessage
    {
        private string text;
        private int type; // 0 - Error; 1 - warning
        public static void AddWarning(List<EMessage> list, string msg)
        {
            // default starts with text null and type 0, and both are then overwritten before the
            // entry is appended.
            EMessage entry = default;
            entry.text = msg;
            entry.type = 1;
            list.Add(entry);
        }
        public static void AddError(List<EMessage> list, string msg)
        {
            EMessage entry = default;
            entry.text = msg;
            entry.type = 0;
            list.Add(entry);
        }
        public bool IsWarning()
        {
            // Any type other than 1, including the default 0, reads as an error.
            bool result = this.type == 1 ? true : false;
            return result;
        }
        public string Text()
        {
            string result = this.text;
            return result;
        }
    }
}

namespace Lands.Grasshopper.Parameters
{
    internal class i_CustomGetObject : Rhino.Input.Custom.GetObject
    {
        public unsafe TbRxClass*[] objectClasses;
    }
}

namespace TbDb
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct UnitsValue
    {
        private long _data;
        public static unsafe void Initialize(UnitsValue* value)
        {
            Module1.tnz(value);
        }
    }
}

/// <summary>
/// Size = 40 makes the struct 40 bytes though only one 8-byte field is declared, so a pointer to it
/// spans the full size tri receives.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 40)]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct TbCmColor
{
    private long _data;
    public static unsafe void InitializeColor(TbCmColor* color)
    {
        Module1.tri(color);
    }
}
