/*
 * Two option types that hold fixed sets of flags for a plant species:
 * GarlaViaSpecieCharacteristicOption with twelve and GarlaViaSpecieSoilOption with thirteen. Each
 * is filled once by its constructor, either from one argument per flag or all false by default,
 * and is read only through accessor methods; nothing here changes a flag after construction.
 * Duplicate rebuilds an equal object by passing every accessor result back into the full
 * constructor, and the splitting components read the same accessors in the same order.
 */
using System.Runtime.InteropServices;

using Quavevia.Grasshopper;

namespace Lands.Grasshopper.Types
{
    public partial class GarlaViaSpecieCharacteristicOption : TB_Option
    {
        /// <summary>
        /// [MarshalAs(UnmanagedType.U1)] makes each bool travel as a single byte when passed to or
        /// from unmanaged code; it has no effect on ordinary managed calls.
        /// </summary>
        public GarlaViaSpecieCharacteristicOption(
            [MarshalAs(UnmanagedType.U1)] bool fragrant,
            [MarshalAs(UnmanagedType.U1)] bool attractsBirds,
            [MarshalAs(UnmanagedType.U1)] bool narrowStreets,
            [MarshalAs(UnmanagedType.U1)] bool poorSoil,
            [MarshalAs(UnmanagedType.U1)] bool attractiveFruit,
            [MarshalAs(UnmanagedType.U1)] bool attractiveBark,
            [MarshalAs(UnmanagedType.U1)] bool screen,
            [MarshalAs(UnmanagedType.U1)] bool autumnColorChange,
            [MarshalAs(UnmanagedType.U1)] bool edibleFruit,
            [MarshalAs(UnmanagedType.U1)] bool resistantToVandalism,
            [MarshalAs(UnmanagedType.U1)] bool interiors,
            [MarshalAs(UnmanagedType.U1)] bool requiresPruning
            )
        {
           // Arguments are stored in declaration order; because all twelve are bool, a call that
           // swaps two arguments still compiles and silently swaps those two flags.
           mFragrant = fragrant;
            mAttractsBirds = attractsBirds;
            mNarrowStreets = narrowStreets;
            mPoorSoil = poorSoil;
            mAttractiveFruit = attractiveFruit;
            mAttractiveBark = attractiveBark;
            mScreen = screen;
            mAutumnColorChange = autumnColorChange;
            mEdibleFruit = edibleFruit;
            mResistantToVandalism = resistantToVandalism;
            mInteriors = interiors;
            mRequiresPruning = requiresPruning;
        }

        /// <summary>
        /// Every flag starts false, so a default option gives false on all twelve outputs of the
        /// splitting component.
        /// </summary>
        public GarlaViaSpecieCharacteristicOption()
        {
            mFragrant = false;
            mAttractsBirds = false;
            mNarrowStreets = false;
            mPoorSoil = false;
            mAttractiveFruit = false;
            mAttractiveBark = false;
            mScreen = false;
            mAutumnColorChange = false;
            mEdibleFruit = false;
            mResistantToVandalism = false;
            mInteriors = false;
            mRequiresPruning = false;
        }

        /// <summary>
        /// Grasshopper calls Duplicate when it needs a separate copy of the data; the twelve flags
        /// are values, so the new object's flags are independent of this one's.
        /// </summary>
        public override global::Grasshopper.Kernel.Types.IGH_Goo Duplicate()
        {
            // Accessor calls follow the constructor's parameter order; for example, the eighth
            // argument, autumnColorChange(), lands in mAutumnColorChange.
            return new GarlaViaSpecieCharacteristicOption(
                fragrant(),
                attractsBirds(),
                narrowStreets(),
                poorSoil(),
                attractiveFruit(),
                attractiveBark(),
                screen(),
                autumnColorChange(),
                edibleFruit(),
                resistantToVandalism(),
                interiors(),
                requiresPruning()
                );
        }

        /// <summary>
        /// The same single-byte marshaling applies to the return value of every accessor in both
        /// classes.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool fragrant()
        {
            return mFragrant;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool attractsBirds()
        {
            return mAttractsBirds;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool narrowStreets()
        {
            return mNarrowStreets;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool poorSoil()
        {
            return mPoorSoil;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool attractiveFruit()
        {
            return mAttractiveFruit;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool attractiveBark()
        {
            return mAttractiveBark;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool screen()
        {
            return mScreen;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool autumnColorChange()
        {
            return mAutumnColorChange;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool edibleFruit()
        {
            return mEdibleFruit;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool resistantToVandalism()
        {
            return mResistantToVandalism;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool interiors()
        {
            return mInteriors;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool requiresPruning()
        {
            // This is the last of the twelve characteristic accessors; the splitting component
            // writes its value to output 11.
            return mRequiresPruning;
        }

    }
    public partial class GarlaViaSpecieSoilOption : TB_Option
    {

        /// <summary>
        /// Thirteen bools in the same pattern as the characteristic option; their order is also the
        /// output order of GarlaViaSpecieSoilOptionComponents.
        /// </summary>
        public GarlaViaSpecieSoilOption(
            [MarshalAs(UnmanagedType.U1)] bool acidSoil,
            [MarshalAs(UnmanagedType.U1)] bool claySoil,
            [MarshalAs(UnmanagedType.U1)] bool sandySoil,
            [MarshalAs(UnmanagedType.U1)] bool drySoil,
            [MarshalAs(UnmanagedType.U1)] bool basicSoil,
            [MarshalAs(UnmanagedType.U1)] bool fertileSoil,
            [MarshalAs(UnmanagedType.U1)] bool freshSoil,
            [MarshalAs(UnmanagedType.U1)] bool humicSoil,
            [MarshalAs(UnmanagedType.U1)] bool moistSoil,
            [MarshalAs(UnmanagedType.U1)] bool neutralSoil,
            [MarshalAs(UnmanagedType.U1)] bool permeableSoil,
            [MarshalAs(UnmanagedType.U1)] bool deepSoil,
            [MarshalAs(UnmanagedType.U1)] bool siliceousSoil
            )
        {
            // A call such as new GarlaViaSpecieSoilOption(true, false, ...) sets mAcidSoil to true
            // and mClaySoil to false, the first two parameters in order.
            mAcidSoil = acidSoil;
            mClaySoil = claySoil;
            mSandySoil = sandySoil;
            mDrySoil = drySoil;
            mBasicSoil = basicSoil;
            mFertileSoil = fertileSoil;
            mFreshSoil = freshSoil;
            mHumicSoil = humicSoil;
            mMoistSoil = moistSoil;
            mNeutralSoil = neutralSoil;
            mPermeableSoil = permeableSoil;
            mDeepSoil = deepSoil;
            mSiliceousSoil = siliceousSoil;
        }

        /// <summary>
        /// A default soil option therefore reports false on all thirteen soil outputs.
        /// </summary>
        public GarlaViaSpecieSoilOption()
        {
            mAcidSoil = false;
            mClaySoil = false;
            mSandySoil = false;
            mDrySoil = false;
            mBasicSoil = false;
            mFertileSoil = false;
            mFreshSoil = false;
            mHumicSoil = false;
            mMoistSoil = false;
            mNeutralSoil = false;
            mPermeableSoil = false;
            mDeepSoil = false;
            mSiliceousSoil = false;
        }

        /// <summary>
        /// Returns a new soil option that holds the same thirteen values, built through the full
        /// constructor.
        /// </summary>
        public override global::Grasshopper.Kernel.Types.IGH_Goo Duplicate()
        {
            // Argument order must track the constructor: a swap between, say, drySoil() and
            // basicSoil() compiles and exchanges those two flags in the copy.
            return new GarlaViaSpecieSoilOption(
                acidSoil(),
                claySoil(),
                sandySoil(),
                drySoil(),
                basicSoil(),
                fertileSoil(),
                freshSoil(),
                humicSoil(),
                moistSoil(),
                neutralSoil(),
                permeableSoil(),
                deepSoil(),
                siliceousSoil()
                );
        }

        /// <summary>
        /// Each accessor returns its stored field unchanged and has no side effects.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool acidSoil()
        {
            return mAcidSoil;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool claySoil()
        {
            return mClaySoil;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool sandySoil()
        {
            return mSandySoil;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool drySoil()
        {
            return mDrySoil;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool basicSoil()
        {
            return mBasicSoil;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool fertileSoil()
        {
            return mFertileSoil;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool freshSoil()
        {
            return mFreshSoil;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool humicSoil()
        {
            return mHumicSoil;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool moistSoil()
        {
            return mMoistSoil;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool neutralSoil()
        {
            return mNeutralSoil;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool permeableSoil()
        {
            return mPermeableSoil;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool deepSoil()
        {
            return mDeepSoil;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool siliceousSoil()
        {
            // This is the last of the thirteen soil accessors, written to output 12 by the soil
            // splitting component.
            return mSiliceousSoil;
        }
    }
}
