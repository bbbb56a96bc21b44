/*
 * Longitude/latitude pairs stored as doubles, plus a variant that adds an altitude.
 */
namespace EarthGeodataImporter
{
    public struct Coordinates2D
    {
        public double lng;
        public double lat;
    }

    public struct Coordinates3D
    {
        public double lng;
        public double lat;
        public double alt;
    }
}
