/*
 * Option of a single plant; it has no style class and reports its type name as text.
 */
using GH_IO.Serialization;
using Grasshopper.Kernel.Types;
using Quavevia.Grasshopper;

namespace Lands.Grasshopper.Types
{
    public partial class GarlaViaPlantOption : TB_Option
    {
        public GarlaViaPlantOption()
        {
        }

        public override unsafe TbRxClass* StyleClass()
        {
            return null;
        }

        /// <summary>
        /// Returns a new default option, so nothing beyond what the default constructor sets
        /// carries over.
        /// </summary>
        public override IGH_Goo Duplicate()
        {
            return new GarlaViaPlantOption();
        }

        public override string TypeName { get { return "GarlaViaPlantOption"; } }

        public override string ToString()
        {
            return TypeName;
        }
    }
}
