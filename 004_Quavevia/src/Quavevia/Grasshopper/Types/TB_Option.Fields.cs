/*
 * Holds the fields of the hatch and text options and the abstract option base. Every option keeps
 * a style id and must supply a native style class, a Duplicate copy and a type name. Parameter
 * options keep a category, a type code and a description.
 */
using System.Drawing;

namespace Quavevia.Grasshopper.Types
{
    public partial class TB_HatchOption
    {
        private string mPatternName;
        private double mPatternAngle;
        private double mPatternScale;
        private Color mPatternColor;
    }

    public partial class TB_TextOption
    {
        private Font mpFont;
        private double mHeight;
    }
}

namespace Quavevia.Grasshopper
{
    using global::Grasshopper.Kernel.Types;

    public abstract partial class TB_Option
    {
        protected System.IntPtr mStyleId;
        public abstract unsafe TbRxClass* StyleClass();
        public abstract IGH_Goo Duplicate();
        public abstract string TypeName { get; }
    }

    public partial class TB_ParameterOption
    {
        private string mpCategory;
        private int mType;
        private string mpDescription;
    }
}
