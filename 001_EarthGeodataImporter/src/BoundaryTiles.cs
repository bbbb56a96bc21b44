/*
 * Plain value type holding four edge positions: top, bottom, left and right.
 */
namespace EarthGeodataImporter
{
    struct BoundaryTiles
    {
        public double Top;
        public double Bottom;
        public double Left;
        public double Right;
    }
}
