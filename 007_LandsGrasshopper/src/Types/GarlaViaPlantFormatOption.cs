/*
 * Option holding a plant's calibre and presentation as text; Duplicate copies both, and the
 * archive keeps each under its own key.
 */
using GH_IO.Serialization;
using Grasshopper.Kernel.Types;
using Quavevia.Grasshopper;

namespace Lands.Grasshopper.Types
{
    public partial class GarlaViaPlantFormatOption : TB_Option
    {
        /// <summary>
        /// Both are free text, kept as given with no check.
        /// </summary>
        private string mCalibre;
        private string mPresentation;

        public GarlaViaPlantFormatOption()
        {
        }

        public GarlaViaPlantFormatOption(string calibre, string presentation)
        {
            mCalibre = calibre;
            mPresentation = presentation;
        }

        public override unsafe TbRxClass* StyleClass()
        {
            return null;
        }

        /// <summary>
        /// Strings are immutable, and Read on either copy replaces only its own references, so the
        /// copies stay independent.
        /// </summary>
        public override IGH_Goo Duplicate()
        {
            return new GarlaViaPlantFormatOption(calibre(), presentation());
        }

        public override string TypeName { get { return "GarlaViaPlantFormatOption"; } }

        public override string ToString()
        {
            return TypeName;
        }

        /// <summary>
        /// The keys here and in Read must match pair by pair; a key renamed on only one side leaves
        /// that value unread from saved definitions.
        /// </summary>
        public override bool Write(GH_IWriter writer)
        {
            writer.SetString("calibre", mCalibre);
            writer.SetString("presentation", mPresentation);
            return true;
        }

        public override bool Read(GH_IReader reader)
        {
            mCalibre = reader.GetString("calibre");
            mPresentation = reader.GetString("presentation");
            return true;
        }

        public string calibre() { return mCalibre; }
        public string presentation() { return mPresentation; }
    }
}
