/*
 * Holds how a zone's hatch and label are drawn, copies these settings, and archives them; the
 * hatch and text options go into nested chunks through OptionArchive, and the alignment and area
 * flag are stored as plain values.
 */
using System.Drawing;
using GH_IO.Serialization;
using Grasshopper.Kernel.Types;
using Quavevia.Grasshopper;
using Quavevia.Grasshopper.Types;

namespace Lands.Grasshopper.Types
{
    public partial class GarlaViaZoneOption : TB_Option
    {
        private TB_HatchOption mHatchOption;
        private TB_TextOption mTextOption;
        /// <summary>
        /// Archived as its int value and cast back on read.
        /// </summary>
        private ContentAlignment mTextAlign;
        private bool mIncludeArea;

        public GarlaViaZoneOption()
        {
        }

        public GarlaViaZoneOption(TB_HatchOption hatchOption, TB_TextOption textOption, ContentAlignment textAlign, bool includeArea)
        {
            mHatchOption = hatchOption;
            mTextOption = textOption;
            mTextAlign = textAlign;
            mIncludeArea = includeArea;
        }

        /// <summary>
        /// This option names no style class.
        /// </summary>
        public override unsafe TbRxClass* StyleClass()
        {
            return null;
        }

        public override IGH_Goo Duplicate()
        {
            // The hatch and text options are passed on as the same references, so the copy shares
            // them with the original.
            return new GarlaViaZoneOption(hatchOption(), textOption(), textAlign(), includeArea());
        }

        public override string TypeName { get { return "GarlaViaZoneOption"; } }

        public override string ToString()
        {
            return TypeName;
        }

        /// <summary>
        /// A null hatch or text option writes no chunk and reads back as null.
        /// </summary>
        public override bool Write(GH_IWriter writer)
        {
            OptionArchive.Write(writer, "hatchOption", mHatchOption);
            OptionArchive.Write(writer, "textOption", mTextOption);
            writer.SetInt32("textAlign", (int)mTextAlign);
            writer.SetBoolean("includeArea", mIncludeArea);
            return true;
        }

        public override bool Read(GH_IReader reader)
        {
            mHatchOption = OptionArchive.ReadHatchOption(reader, "hatchOption");
            mTextOption = OptionArchive.ReadTextOption(reader, "textOption");
            mTextAlign = (ContentAlignment)reader.GetInt32("textAlign");
            mIncludeArea = reader.GetBoolean("includeArea");
            return true;
        }

        public TB_HatchOption hatchOption() { return mHatchOption; }
        public TB_TextOption textOption() { return mTextOption; }
        public ContentAlignment textAlign() { return mTextAlign; }
        public bool includeArea() { return mIncludeArea; }
    }
}
