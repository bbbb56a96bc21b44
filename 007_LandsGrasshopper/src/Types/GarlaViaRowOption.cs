/*
 * Settings for laying a row along a path: the blocks it uses, unit count, spacing, alignment of
 * leftover length, side offset and distribution, all copied by Duplicate and kept in a Grasshopper
 * archive.
 */
using System.Collections.Generic;
using GH_IO.Serialization;
using Grasshopper.Kernel.Types;
using Quavevia.Grasshopper;
using Quavevia.Grasshopper.Types;

namespace Lands.Grasshopper.Types
{
    public partial class GarlaViaRowOption : TB_Option
    {
        /// <summary>
        /// Duplicate shares this list rather than copying it, so a change to the list shows in both
        /// options.
        /// </summary>
        private List<TB_Block> mBlocks;
        private int mNumUnits;
        private double mSeparation;
        private int mAlignment;
        private double mOffset;
        /// <summary>
        /// With distribution 2, numUnits 4, separation 3 and alignment 2 on a path of length 10,
        /// the leftover 1 goes first, giving positions 1, 4, 7 and 10. With numUnits 5 nothing is
        /// left over, so positions start at 0, and the fifth, at 12, falls past the end and is
        /// dropped.
        /// </summary>
        private int mDistribution;
        /// <summary>
        /// The row's position layout does not take this value.
        /// </summary>
        private int mCombineElements;

        public GarlaViaRowOption()
        {
        }

        public GarlaViaRowOption(List<TB_Block> blocks, int numUnits, double separation, int alignment, double offset, int distribution, int combineElements)
        {
            mBlocks = blocks;
            mNumUnits = numUnits;
            mSeparation = separation;
            mAlignment = alignment;
            mOffset = offset;
            mDistribution = distribution;
            mCombineElements = combineElements;
        }

        public override unsafe TbRxClass* StyleClass()
        {
            return null;
        }

        public override IGH_Goo Duplicate()
        {
            return new GarlaViaRowOption(blocks(), numUnits(), separation(), alignment(), offset(), distribution(), combineElements());
        }

        public override string TypeName { get { return "GarlaViaRowOption"; } }

        public override string ToString()
        {
            return TypeName;
        }

        /// <summary>
        /// The keys here and in Read must match; the block list goes through the option archive
        /// helper, and the other values go in as plain values.
        /// </summary>
        public override bool Write(GH_IWriter writer)
        {
            OptionArchive.WriteList(writer, "blocks", mBlocks);
            writer.SetInt32("numUnits", mNumUnits);
            writer.SetDouble("separation", mSeparation);
            writer.SetInt32("alignment", mAlignment);
            writer.SetDouble("offset", mOffset);
            writer.SetInt32("distribution", mDistribution);
            writer.SetInt32("combineElements", mCombineElements);
            return true;
        }

        public override bool Read(GH_IReader reader)
        {
            mBlocks = OptionArchive.ReadList<TB_Block>(reader, "blocks");
            mNumUnits = reader.GetInt32("numUnits");
            mSeparation = reader.GetDouble("separation");
            mAlignment = reader.GetInt32("alignment");
            mOffset = reader.GetDouble("offset");
            mDistribution = reader.GetInt32("distribution");
            mCombineElements = reader.GetInt32("combineElements");
            return true;
        }

        public List<TB_Block> blocks() { return mBlocks; }
        public int numUnits() { return mNumUnits; }
        public double separation() { return mSeparation; }
        public int alignment() { return mAlignment; }
        public double offset() { return mOffset; }
        public int distribution() { return mDistribution; }
        public int combineElements() { return mCombineElements; }
    }
}
