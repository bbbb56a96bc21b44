// Stands in for the geometry types of the Mapbox vector tile decoder library: the format's
// geometry types, tile-local points, and their conversion to longitude/latitude (web mercator).
using System;

namespace Mapbox.VectorTile.Geometry
{
    public enum GeomType
    {
        UNKNOWN = 0,
        POINT = 1,
        LINESTRING = 2,
        POLYGON = 3
    }

    public struct LatLng
    {
        public double Lat;
        public double Lng;
    }

    public struct Point2d<T>
    {
        public T X;
        public T Y;

        internal Point2d(T x, T y)
        {
            X = x;
            Y = y;
        }

        // Tile-local coordinates of tile z/x/y (0..extent) to degrees; with clampToRange the
        // result is held inside the mercator range.
        public LatLng ToLngLat(ulong z, ulong x, ulong y, ulong extent, bool clampToRange = false)
        {
            double size = extent * Math.Pow(2, z);
            double px = Convert.ToDouble(X) + (double)extent * x;
            double py = Convert.ToDouble(Y) + (double)extent * y;
            double lng = px * 360.0 / size - 180.0;
            double merc = Math.PI * (1.0 - 2.0 * py / size);
            double lat = Math.Atan(Math.Sinh(merc)) * 180.0 / Math.PI;
            if (clampToRange)
            {
                lng = Math.Max(-180.0, Math.Min(180.0, lng));
                lat = Math.Max(-85.0511287798066, Math.Min(85.0511287798066, lat));
            }
            return new LatLng { Lat = lat, Lng = lng };
        }
    }
}
