/*
 * Settings for laying plants along a path: which plant options to cycle, how many units, their
 * spacing, where leftover length goes, how far left of the path they sit, and how positions are
 * chosen.
 */
using System.Collections.Generic;
using GH_IO.Serialization;
using Grasshopper.Kernel.Types;
using Quavevia.Grasshopper;

namespace Lands.Grasshopper.Types
{
    public partial class GarlaViaPlantRowOption : TB_Option
    {
        /// <summary>
        /// Cycled by position index when the row makes its plants; a null or empty list gives each
        /// plant a default option.
        /// </summary>
        private List<GarlaViaPlantOption> mPlantOption;
        private int mNumUnits;
        private double mSeparation;
        private int mAlignment;
        private double mOffset;
        /// <summary>
        /// 0 spreads numUnits over the whole path, 1 fits as many as the separation allows, and 2
        /// places numUnits one separation apart. For example, length 10, separation 3, distribution
        /// 1 and alignment 1 give four plants at 0.5, 3.5, 6.5 and 9.5.
        /// </summary>
        private int mDistribution;
        /// <summary>
        /// The row's position layout does not take this value; it is only carried with the option.
        /// </summary>
        private int mCombineElems;

        public GarlaViaPlantRowOption()
        {
        }

        public GarlaViaPlantRowOption(List<GarlaViaPlantOption> plantOption, int numUnits, double separation, int alignment, double offset, int distribution, int combineElems)
        {
            mPlantOption = plantOption;
            mNumUnits = numUnits;
            mSeparation = separation;
            mAlignment = alignment;
            mOffset = offset;
            mDistribution = distribution;
            mCombineElems = combineElems;
        }

        public override unsafe TbRxClass* StyleClass()
        {
            return null;
        }

        public override IGH_Goo Duplicate()
        {
            // The duplicate holds the same plant option list, so adding to or removing from that
            // list shows in both options.
            return new GarlaViaPlantRowOption(plantOption(), numUnits(), separation(), alignment(), offset(), distribution(), combineElems());
        }

        public override string TypeName { get { return "GarlaViaPlantRowOption"; } }

        public override string ToString()
        {
            return TypeName;
        }

        public override bool Write(GH_IWriter writer)
        {
            OptionArchive.WriteList(writer, "plantOption", mPlantOption);
            writer.SetInt32("numUnits", mNumUnits);
            writer.SetDouble("separation", mSeparation);
            writer.SetInt32("alignment", mAlignment);
            writer.SetDouble("offset", mOffset);
            writer.SetInt32("distribution", mDistribution);
            writer.SetInt32("combineElems", mCombineElems);
            return true;
        }

        public override bool Read(GH_IReader reader)
        {
            mPlantOption = OptionArchive.ReadList<GarlaViaPlantOption>(reader, "plantOption");
            mNumUnits = reader.GetInt32("numUnits");
            mSeparation = reader.GetDouble("separation");
            mAlignment = reader.GetInt32("alignment");
            mOffset = reader.GetDouble("offset");
            mDistribution = reader.GetInt32("distribution");
            mCombineElems = reader.GetInt32("combineElems");
            return true;
        }

        public List<GarlaViaPlantOption> plantOption() { return mPlantOption; }
        public int numUnits() { return mNumUnits; }
        public double separation() { return mSeparation; }
        public int alignment() { return mAlignment; }
        public double offset() { return mOffset; }
        public int distribution() { return mDistribution; }
        public int combineElems() { return mCombineElems; }
    }
}
