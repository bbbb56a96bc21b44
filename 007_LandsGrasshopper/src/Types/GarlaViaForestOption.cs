/*
 * Settings for a forest: the plant options to place, the distribution method with its unit cap,
 * the separation and array cell sizes, spacing, rotation and variation. Values are set once by the
 * full constructor and read through accessors of the same names. Duplicate passes every value back
 * through that constructor. Write and Read store and restore every field under keys named after
 * the accessors, with the plant options going through OptionArchive.
 */
using System.Collections.Generic;
using GH_IO.Serialization;
using Grasshopper.Kernel.Types;
using Quavevia.Grasshopper;

namespace Lands.Grasshopper.Types
{
    public partial class GarlaViaForestOption : TB_Option
    {
        /// <summary>
        /// Duplicate passes this same list to the copy, so both options share it.
        /// </summary>
        private List<GarlaViaPlantOption> mPlantOption;
        /// <summary>
        /// 0 means a grid of squares sized by mSeparation; any other value uses the array cell
        /// sizes A and B.
        /// </summary>
        private int mDistributionMethod;
        /// <summary>
        /// Zero or less puts no cap on the number of positions.
        /// </summary>
        private int mNumUnits;
        private double mSeparation;
        private double mArraySizeA;
        private double mArraySizeB;
        private int mArraySpacing;
        /// <summary>
        /// Radians, since the forest grid passes it to Math.Cos and Math.Sin.
        /// </summary>
        private double mArrayRotation;
        private double mArrayVariation;

        /// <summary>
        /// Leaves a null plant list and zero sizes, and zero sizes give a forest no positions.
        /// </summary>
        public GarlaViaForestOption()
        {
        }

        public GarlaViaForestOption(List<GarlaViaPlantOption> plantOption, int distributionMethod, int numUnits, double separation, double arraySizeA, double arraySizeB, int arraySpacing, double arrayRotation, double arrayVariation)
        {
            mPlantOption = plantOption;
            mDistributionMethod = distributionMethod;
            mNumUnits = numUnits;
            mSeparation = separation;
            mArraySizeA = arraySizeA;
            mArraySizeB = arraySizeB;
            mArraySpacing = arraySpacing;
            mArrayRotation = arrayRotation;
            mArrayVariation = arrayVariation;
        }

        public override unsafe TbRxClass* StyleClass()
        {
            // Forest options have no native style class, so this returns a null pointer.
            return null;
        }

        public override IGH_Goo Duplicate()
        {
            // The plant option list is handed over as it is, not copied.
            return new GarlaViaForestOption(plantOption(), distributionMethod(), numUnits(), separation(), arraySizeA(), arraySizeB(), arraySpacing(), arrayRotation(), arrayVariation());
        }

        /// <summary>
        /// A fixed name, which ToString also returns.
        /// </summary>
        public override string TypeName { get { return "GarlaViaForestOption"; } }

        public override string ToString()
        {
            return TypeName;
        }

        /// <summary>
        /// The keys must match those Read uses, because values are found by key.
        /// </summary>
        public override bool Write(GH_IWriter writer)
        {
            OptionArchive.WriteList(writer, "plantOption", mPlantOption);
            writer.SetInt32("distributionMethod", mDistributionMethod);
            writer.SetInt32("numUnits", mNumUnits);
            writer.SetDouble("separation", mSeparation);
            writer.SetDouble("arraySizeA", mArraySizeA);
            writer.SetDouble("arraySizeB", mArraySizeB);
            writer.SetInt32("arraySpacing", mArraySpacing);
            writer.SetDouble("arrayRotation", mArrayRotation);
            writer.SetDouble("arrayVariation", mArrayVariation);
            return true;
        }

        public override bool Read(GH_IReader reader)
        {
            // Every field is overwritten from the archive, using the keys that Write stores.
            mPlantOption = OptionArchive.ReadList<GarlaViaPlantOption>(reader, "plantOption");
            mDistributionMethod = reader.GetInt32("distributionMethod");
            mNumUnits = reader.GetInt32("numUnits");
            mSeparation = reader.GetDouble("separation");
            mArraySizeA = reader.GetDouble("arraySizeA");
            mArraySizeB = reader.GetDouble("arraySizeB");
            mArraySpacing = reader.GetInt32("arraySpacing");
            mArrayRotation = reader.GetDouble("arrayRotation");
            mArrayVariation = reader.GetDouble("arrayVariation");
            return true;
        }

        public List<GarlaViaPlantOption> plantOption() { return mPlantOption; }
        public int distributionMethod() { return mDistributionMethod; }
        public int numUnits() { return mNumUnits; }
        public double separation() { return mSeparation; }
        public double arraySizeA() { return mArraySizeA; }
        public double arraySizeB() { return mArraySizeB; }
        public int arraySpacing() { return mArraySpacing; }
        public double arrayRotation() { return mArrayRotation; }
        public double arrayVariation() { return mArrayVariation; }
    }
}
