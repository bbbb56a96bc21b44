/*
 * Option carried by a parterre; it has no style class and shows its type name as text.
 */
using GH_IO.Serialization;
using Grasshopper.Kernel.Types;
using Quavevia.Grasshopper;

namespace Lands.Grasshopper.Types
{
    public partial class GarlaViaParterreOption : TB_Option
    {
        public GarlaViaParterreOption()
        {
        }

        public override unsafe TbRxClass* StyleClass()
        {
            return null;
        }

        /// <summary>
        /// Builds a fresh default option instead of copying this one, so only what the default
        /// constructor sets carries over.
        /// </summary>
        public override IGH_Goo Duplicate()
        {
            return new GarlaViaParterreOption();
        }

        public override string TypeName { get { return "GarlaViaParterreOption"; } }

        public override string ToString()
        {
            return TypeName;
        }
    }
}
