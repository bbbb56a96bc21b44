using Quavevia.Grasshopper.Types;

namespace Lands.Grasshopper.Types
{
    /// <summary>
    /// Base of the landscape objects; the object jobs give it its members.
    /// </summary>
    public partial class GarlaViaObject : TB_Entity
    {
        public GarlaViaObject()
        {
        }

        public GarlaViaObject(TbDbObjectId id) : base(id)
        {
        }

        public static GarlaViaObject CreateLandsObject(TbDbObjectId id)
        {
            return new GarlaViaObject(id);
        }
    }
}
