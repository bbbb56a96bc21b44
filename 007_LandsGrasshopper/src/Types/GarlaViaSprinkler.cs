/*
 * A sprinkler is an object with no curves and one point, its position; Option casts the stored
 * option back to a sprinkler option.
 */
using Rhino.Geometry;

namespace Lands.Grasshopper.Types
{
    public partial class GarlaViaSprinkler : GarlaViaObject
    {
        public GarlaViaSprinkler()
        {
        }

        public GarlaViaSprinkler(Point3d position, GarlaViaSprinklerOption option) : base(new Curve[0], new[] { position }, option)
        {
        }

        public Point3d Position() { return mPoints[0]; }
        public new GarlaViaSprinklerOption Option() { return (GarlaViaSprinklerOption)mOption; }
    }
}
