/*
 * Option holding a plant's season and foliage density as integer codes; Duplicate copies both, and
 * each is kept in a Grasshopper archive under its own key.
 */
using GH_IO.Serialization;
using Grasshopper.Kernel.Types;
using Quavevia.Grasshopper;

namespace Lands.Grasshopper.Types
{
    public partial class GarlaViaPlantRenderOption : TB_Option
    {
        /// <summary>
        /// The codes are stored as given; nothing here limits their range.
        /// </summary>
        private int mSeason;
        private int mFoliageDensity;

        public GarlaViaPlantRenderOption()
        {
        }

        public GarlaViaPlantRenderOption(int season, int foliageDensity)
        {
            mSeason = season;
            mFoliageDensity = foliageDensity;
        }

        public override unsafe TbRxClass* StyleClass()
        {
            return null;
        }

        public override IGH_Goo Duplicate()
        {
            return new GarlaViaPlantRenderOption(season(), foliageDensity());
        }

        public override string TypeName { get { return "GarlaViaPlantRenderOption"; } }

        public override string ToString()
        {
            return TypeName;
        }

        /// <summary>
        /// Both are written as 32-bit integers, and Read fetches them with the same keys and types;
        /// a change to one side alone leaves saved values unread.
        /// </summary>
        public override bool Write(GH_IWriter writer)
        {
            writer.SetInt32("season", mSeason);
            writer.SetInt32("foliageDensity", mFoliageDensity);
            return true;
        }

        public override bool Read(GH_IReader reader)
        {
            mSeason = reader.GetInt32("season");
            mFoliageDensity = reader.GetInt32("foliageDensity");
            return true;
        }

        public int season() { return mSeason; }
        public int foliageDensity() { return mFoliageDensity; }
    }
}
