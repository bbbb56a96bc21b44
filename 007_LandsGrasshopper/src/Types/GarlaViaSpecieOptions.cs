/*
 * Two option types describe a species as sets of yes-or-no flags, one for its characteristics and
 * one for the soils it takes. Each writes every flag to a Grasshopper archive under a key named
 * after the flag and reads it back under that same key, so the two lists of keys in a class must
 * match pair by pair. Neither type has a style class, and each shows its type name as text.
 */
using GH_IO.Serialization;
using Quavevia.Grasshopper;

namespace Lands.Grasshopper.Types
{
    public partial class GarlaViaSpecieCharacteristicOption
    {
        /// <summary>
        /// Twelve flags, each false by default; Write and Read cover all twelve, so none is lost
        /// across a save and load.
        /// </summary>
        private bool mFragrant, mAttractsBirds, mNarrowStreets, mPoorSoil, mAttractiveFruit, mAttractiveBark, mScreen, mAutumnColorChange, mEdibleFruit, mResistantToVandalism, mInteriors, mRequiresPruning;

        public override unsafe TbRxClass* StyleClass()
        {
            return null;
        }

        public override string TypeName { get { return "GarlaViaSpecieCharacteristicOption"; } }

        public override string ToString()
        {
            return TypeName;
        }

        /// <summary>
        /// One boolean per flag, keyed by its name in lower camel case; the order is free because
        /// the archive is keyed, but a renamed key would leave older saved values unread.
        /// </summary>
        public override bool Write(GH_IWriter writer)
        {
            writer.SetBoolean("fragrant", mFragrant);
            writer.SetBoolean("attractsBirds", mAttractsBirds);
            writer.SetBoolean("narrowStreets", mNarrowStreets);
            writer.SetBoolean("poorSoil", mPoorSoil);
            writer.SetBoolean("attractiveFruit", mAttractiveFruit);
            writer.SetBoolean("attractiveBark", mAttractiveBark);
            writer.SetBoolean("screen", mScreen);
            writer.SetBoolean("autumnColorChange", mAutumnColorChange);
            writer.SetBoolean("edibleFruit", mEdibleFruit);
            writer.SetBoolean("resistantToVandalism", mResistantToVandalism);
            writer.SetBoolean("interiors", mInteriors);
            writer.SetBoolean("requiresPruning", mRequiresPruning);
            return true;
        }

        /// <summary>
        /// Reads the same twelve keys that Write puts out, overwriting every flag.
        /// </summary>
        public override bool Read(GH_IReader reader)
        {
            mFragrant = reader.GetBoolean("fragrant");
            mAttractsBirds = reader.GetBoolean("attractsBirds");
            mNarrowStreets = reader.GetBoolean("narrowStreets");
            mPoorSoil = reader.GetBoolean("poorSoil");
            mAttractiveFruit = reader.GetBoolean("attractiveFruit");
            mAttractiveBark = reader.GetBoolean("attractiveBark");
            mScreen = reader.GetBoolean("screen");
            mAutumnColorChange = reader.GetBoolean("autumnColorChange");
            mEdibleFruit = reader.GetBoolean("edibleFruit");
            mResistantToVandalism = reader.GetBoolean("resistantToVandalism");
            mInteriors = reader.GetBoolean("interiors");
            mRequiresPruning = reader.GetBoolean("requiresPruning");
            return true;
        }
    }

    public partial class GarlaViaSpecieSoilOption
    {
        /// <summary>
        /// Thirteen soil flags, each false by default until Read sets it.
        /// </summary>
        private bool mAcidSoil, mClaySoil, mSandySoil, mDrySoil, mBasicSoil, mFertileSoil, mFreshSoil, mHumicSoil, mMoistSoil, mNeutralSoil, mPermeableSoil, mDeepSoil, mSiliceousSoil;

        public override unsafe TbRxClass* StyleClass()
        {
            return null;
        }

        public override string TypeName { get { return "GarlaViaSpecieSoilOption"; } }

        public override string ToString()
        {
            return TypeName;
        }

        /// <summary>
        /// Uses the same scheme as the characteristic flags: one boolean for each flag, under its
        /// name in lower camel case.
        /// </summary>
        public override bool Write(GH_IWriter writer)
        {
            writer.SetBoolean("acidSoil", mAcidSoil);
            writer.SetBoolean("claySoil", mClaySoil);
            writer.SetBoolean("sandySoil", mSandySoil);
            writer.SetBoolean("drySoil", mDrySoil);
            writer.SetBoolean("basicSoil", mBasicSoil);
            writer.SetBoolean("fertileSoil", mFertileSoil);
            writer.SetBoolean("freshSoil", mFreshSoil);
            writer.SetBoolean("humicSoil", mHumicSoil);
            writer.SetBoolean("moistSoil", mMoistSoil);
            writer.SetBoolean("neutralSoil", mNeutralSoil);
            writer.SetBoolean("permeableSoil", mPermeableSoil);
            writer.SetBoolean("deepSoil", mDeepSoil);
            writer.SetBoolean("siliceousSoil", mSiliceousSoil);
            return true;
        }

        /// <summary>
        /// Every one of the thirteen keys written above is read back here, so adding a flag means
        /// adding it to both Write and Read.
        /// </summary>
        public override bool Read(GH_IReader reader)
        {
            mAcidSoil = reader.GetBoolean("acidSoil");
            mClaySoil = reader.GetBoolean("claySoil");
            mSandySoil = reader.GetBoolean("sandySoil");
            mDrySoil = reader.GetBoolean("drySoil");
            mBasicSoil = reader.GetBoolean("basicSoil");
            mFertileSoil = reader.GetBoolean("fertileSoil");
            mFreshSoil = reader.GetBoolean("freshSoil");
            mHumicSoil = reader.GetBoolean("humicSoil");
            mMoistSoil = reader.GetBoolean("moistSoil");
            mNeutralSoil = reader.GetBoolean("neutralSoil");
            mPermeableSoil = reader.GetBoolean("permeableSoil");
            mDeepSoil = reader.GetBoolean("deepSoil");
            mSiliceousSoil = reader.GetBoolean("siliceousSoil");
            return true;
        }
    }
}
