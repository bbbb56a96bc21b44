/*
 * Holds a sprinkler's settings, copies them, and saves them to a Grasshopper archive and back
 * under fixed keys. Plain values are set directly, while the symbol block goes into a nested chunk
 * through OptionArchive and is absent from the archive when null.
 */
using GH_IO.Serialization;
using Grasshopper.Kernel.Types;
using Quavevia.Grasshopper;
using Quavevia.Grasshopper.Types;

namespace Lands.Grasshopper.Types
{
    public partial class GarlaViaSprinklerOption : TB_Option
    {
        private int mType;
        private string mDescription;
        private TB_Block mSymbolBlock;
        private double mRadius;
        private double mAngle;

        public GarlaViaSprinklerOption()
        {
        }

        public GarlaViaSprinklerOption(int type, string description, TB_Block symbolBlock, double radius, double angle)
        {
            mType = type;
            mDescription = description;
            mSymbolBlock = symbolBlock;
            mRadius = radius;
            mAngle = angle;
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
            // The symbol block is passed on as the same reference, so the copy and the original
            // share one block; the other values are copied.
            return new GarlaViaSprinklerOption(type(), description(), symbolBlock(), radius(), angle());
        }

        public override string TypeName { get { return "GarlaViaSprinklerOption"; } }

        public override string ToString()
        {
            return TypeName;
        }

        public override bool Write(GH_IWriter writer)
        {
            writer.SetInt32("type", mType);
            writer.SetString("description", mDescription);
            OptionArchive.Write(writer, "symbolBlock", mSymbolBlock);
            writer.SetDouble("radius", mRadius);
            writer.SetDouble("angle", mAngle);
            return true;
        }

        /// <summary>
        /// Keys must match those in Write; a null symbol block wrote no chunk, so it reads back as
        /// null.
        /// </summary>
        public override bool Read(GH_IReader reader)
        {
            mType = reader.GetInt32("type");
            mDescription = reader.GetString("description");
            mSymbolBlock = OptionArchive.Read<TB_Block>(reader, "symbolBlock");
            mRadius = reader.GetDouble("radius");
            mAngle = reader.GetDouble("angle");
            return true;
        }

        public int type() { return mType; }
        public string description() { return mDescription; }
        public TB_Block symbolBlock() { return mSymbolBlock; }
        public double radius() { return mRadius; }
        public double angle() { return mAngle; }
    }
}
