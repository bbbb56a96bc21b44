using Quavevia.Grasshopper.Types;

namespace Lands.Grasshopper.Types
{
    public partial class GarlaViaSpecie
    {
        private string mpReferenceName;

        public static new unsafe TbRxClass* Class;

        public override unsafe TbRxClass* ObjectClass
        {
            get
            {
                return GarlaViaSpecie.Class;
            }
        }
    }
}
