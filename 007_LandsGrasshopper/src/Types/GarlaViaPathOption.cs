/*
 * Option of a path, holding a detail value and a justification code; Duplicate copies both, and
 * they are saved to and loaded from a Grasshopper archive.
 */
using GH_IO.Serialization;
using Grasshopper.Kernel.Types;
using Quavevia.Grasshopper;

namespace Lands.Grasshopper.Types
{
    public partial class GarlaViaPathOption : TB_Option
    {
        /// <summary>
        /// Neither value is checked or limited here; each is stored as given.
        /// </summary>
        private double mDetail;
        private int mJustification;

        public GarlaViaPathOption()
        {
        }

        public GarlaViaPathOption(double detail, int justification)
        {
            mDetail = detail;
            mJustification = justification;
        }

        public override unsafe TbRxClass* StyleClass()
        {
            return null;
        }

        public override IGH_Goo Duplicate()
        {
            return new GarlaViaPathOption(detail(), justification());
        }

        public override string TypeName { get { return "GarlaViaPathOption"; } }

        public override string ToString()
        {
            return TypeName;
        }

        /// <summary>
        /// Each value goes under its own key, and Read looks up the same keys, so renaming a key on
        /// only one side leaves saved definitions unread.
        /// </summary>
        public override bool Write(GH_IWriter writer)
        {
            writer.SetDouble("detail", mDetail);
            writer.SetInt32("justification", mJustification);
            return true;
        }

        public override bool Read(GH_IReader reader)
        {
            mDetail = reader.GetDouble("detail");
            mJustification = reader.GetInt32("justification");
            return true;
        }

        public double detail() { return mDetail; }
        public int justification() { return mJustification; }
    }
}
