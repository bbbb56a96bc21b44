/*
 * Settings for a shrub: the plant option it uses, a distribution method, lineal and area
 * densities, a forest option, a hatch option and a pattern gradient code. Duplicate copies them,
 * and they are kept in a Grasshopper archive.
 */
using GH_IO.Serialization;
using Grasshopper.Kernel.Types;
using Quavevia.Grasshopper;
using Quavevia.Grasshopper.Types;

namespace Lands.Grasshopper.Types
{
    public partial class GarlaViaShrubOption : TB_Option
    {
        /// <summary>
        /// Nested options are held by reference, and Duplicate passes the same objects on, so a
        /// change to one nested option shows through both shrub options.
        /// </summary>
        private GarlaViaPlantOption mPlantOption;
        /// <summary>
        /// Codes and densities are stored as given; nothing here checks their range or sign.
        /// </summary>
        private int mDistributionMethod;
        private double mLinealDensity;
        private double mDensity;
        private GarlaViaForestOption mForestOption;
        private TB_HatchOption mHatchOption;
        private int mPatternGradient;

        public GarlaViaShrubOption()
        {
        }

        public GarlaViaShrubOption(GarlaViaPlantOption plantOption, int distributionMethod, double linealDensity, double density, GarlaViaForestOption forestOption, TB_HatchOption hatchOption, int patternGradient)
        {
            mPlantOption = plantOption;
            mDistributionMethod = distributionMethod;
            mLinealDensity = linealDensity;
            mDensity = density;
            mForestOption = forestOption;
            mHatchOption = hatchOption;
            mPatternGradient = patternGradient;
        }

        public override unsafe TbRxClass* StyleClass()
        {
            return null;
        }

        public override IGH_Goo Duplicate()
        {
            return new GarlaViaShrubOption(plantOption(), distributionMethod(), linealDensity(), density(), forestOption(), hatchOption(), patternGradient());
        }

        public override string TypeName { get { return "GarlaViaShrubOption"; } }

        public override string ToString()
        {
            return TypeName;
        }

        /// <summary>
        /// Nested options go through the option archive helper under their own keys, and plain
        /// values go through the writer; Read must use the same keys.
        /// </summary>
        public override bool Write(GH_IWriter writer)
        {
            OptionArchive.Write(writer, "plantOption", mPlantOption);
            writer.SetInt32("distributionMethod", mDistributionMethod);
            writer.SetDouble("linealDensity", mLinealDensity);
            writer.SetDouble("density", mDensity);
            OptionArchive.Write(writer, "forestOption", mForestOption);
            OptionArchive.Write(writer, "hatchOption", mHatchOption);
            writer.SetInt32("patternGradient", mPatternGradient);
            return true;
        }

        public override bool Read(GH_IReader reader)
        {
            mPlantOption = OptionArchive.Read<GarlaViaPlantOption>(reader, "plantOption");
            mDistributionMethod = reader.GetInt32("distributionMethod");
            mLinealDensity = reader.GetDouble("linealDensity");
            mDensity = reader.GetDouble("density");
            mForestOption = OptionArchive.Read<GarlaViaForestOption>(reader, "forestOption");
            // The hatch option is read back with its own helper, unlike the generic read used for
            // the other two nested options.
            mHatchOption = OptionArchive.ReadHatchOption(reader, "hatchOption");
            mPatternGradient = reader.GetInt32("patternGradient");
            return true;
        }

        /// <summary>
        /// These accessors return the stored references, so callers reach the very nested options
        /// this one holds.
        /// </summary>
        public GarlaViaPlantOption plantOption() { return mPlantOption; }
        public int distributionMethod() { return mDistributionMethod; }
        public double linealDensity() { return mLinealDensity; }
        public double density() { return mDensity; }
        public GarlaViaForestOption forestOption() { return mForestOption; }
        public TB_HatchOption hatchOption() { return mHatchOption; }
        public int patternGradient() { return mPatternGradient; }
    }
}
