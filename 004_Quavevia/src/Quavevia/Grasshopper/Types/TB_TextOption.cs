/*
 * Holds a text style for Grasshopper as a font plus a separate height, and gives a readable
 * summary of the font name, weight, slant and height.
 */
using System;
using System.Runtime.CompilerServices;
using System.Drawing;
using GH_IO.Serialization;
using Grasshopper.Kernel.Types;
using Grasshopper.Kernel;

namespace Quavevia.Grasshopper.Types
{
    public partial class TB_TextOption : TB_Option
    {
        public TB_TextOption(Font pFont, double height)
        {
            mpFont = pFont;
            mHeight = height;
        }
        public TB_TextOption()
        {
            // The default is 12-unit Arial in world units. The font size and mHeight are separate
            // values, so the default height stays 1.
            mpFont = new Font("Arial", 12, GraphicsUnit.World);
            mHeight = 1;
        }
        public override unsafe TbRxClass* StyleClass()
        {
            return null;
        }

        public override IGH_Goo Duplicate()
        {
            // The copy gets the same Font reference rather than a clone.
            return new TB_TextOption(mpFont, mHeight);
        }
        public override string TypeName { get { return "Text Style"; } }
        /// <summary>
        /// For example, bold italic Arial with height 2.5 prints "[TextOption: Font=Arial Bold
        /// Italic, Height=2.5]", with the number formatted for the current culture.
        /// </summary>
        public override string ToString()
        {
            string style = null;
            style = mpFont.Name;
            if (mpFont.Bold)
                style += " Bold";
            if (mpFont.Italic)
                style += " Italic";
            string result = String.Format("[TextOption: Font={0}, Height={1}]", style, mHeight);
            GC.KeepAlive(this);
            return result;
        }

        public Font font() { return mpFont; }
        public double height() { return mHeight; }
    }
}
