/*
 * Holds hatch settings for Grasshopper: pattern name, angle, scale and color. Values come from a
 * constructor or from a text cast. Duplicate rebuilds a copy through the four accessors.
 */
using System;
using System.Runtime.CompilerServices;
using System.Drawing;
using GH_IO.Serialization;
using Grasshopper.Kernel.Types;
using Quavevia.Grasshopper;

namespace Quavevia.Grasshopper.Types
{
    public partial class TB_HatchOption : TB_Option
    {
        /// <summary>
        /// Unlike the other constructors, this one leaves the color unset.
        /// </summary>
        public TB_HatchOption(string patternName, double patternAngle, double patternScale)
        {
            mPatternName = patternName;
            mPatternAngle = patternAngle;
            mPatternScale = patternScale;
        }

        public TB_HatchOption(string patternName, double patternAngle, double patternScale, Color patternColor)
        {
            mPatternName = patternName;
            mPatternAngle = patternAngle;
            mPatternScale = patternScale;
            mPatternColor = patternColor;
        }

        /// <summary>
        /// By default the hatch is a solid fill with no rotation, unit scale and a transparent
        /// color.
        /// </summary>
        public TB_HatchOption()
        {
            mPatternName = "SOLID";
            mPatternAngle = 0;
            mPatternScale = 1;
            mPatternColor = Color.Transparent;
        }
        public override unsafe TbRxClass* StyleClass()
        {
            return null;
        }

        public override IGH_Goo Duplicate() {
            return new TB_HatchOption(patternName(), patternAngle(), patternScale(), patternColor());
        }
        public override string TypeName { get { return "Hatch Options"; } }
        public override string ToString()
        {
            return "Hatch Options";
        }

        /// <summary>
        /// A GH_String turns into a hatch that uses the text as its pattern name and takes the same
        /// angle, scale and color as the default constructor. For example, "Brick" gives angle 0,
        /// scale 1 and a transparent color. Any other input goes to the base, which returns false.
        /// </summary>
        public override bool CastFrom(Object o)
        {
            GH_String ghstr = o as GH_String;
            if (ghstr != null)
            {
                mPatternName = ghstr.Value;
                mPatternAngle = 0;
                mPatternScale = 1;
                mPatternColor = Color.Transparent;
                GC.KeepAlive(this);
                return true;
            }

            return base.CastFrom(o);
        }
        public string  patternName() { return mPatternName; }
        public double  patternAngle() { return mPatternAngle; }
        public double  patternScale() { return mPatternScale; }
        public Color  patternColor() { return mPatternColor; }
    }
}
