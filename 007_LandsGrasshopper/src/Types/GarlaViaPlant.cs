/*
 * A plant is one position with its plant option; because it has no curve, a bake puts a single
 * point into the document.
 */
using Rhino.Geometry;

namespace Lands.Grasshopper.Types
{
    public partial class GarlaViaPlant : GarlaViaObject
    {
        public GarlaViaPlant()
        {
        }

        public GarlaViaPlant(Point3d position, GarlaViaPlantOption option) : base(new Curve[0], new[] { position }, option)
        {
        }

        public Point3d Position() { return mPoints[0]; }
        public new GarlaViaPlantOption Option() { return (GarlaViaPlantOption)mOption; }
    }
}
