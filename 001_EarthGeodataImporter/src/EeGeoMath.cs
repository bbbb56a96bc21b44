using System;
using System.Collections.Generic;
using System.Drawing;


// Static library for geographic calculation methods.
// Some functions are based on the web mercator tile system.


namespace EarthGeodataImporter
{
    /// <summary>
    /// Geodesic helpers on the WGS84 ellipsoid (radii in km) plus Web Mercator tile indexing.
    /// </summary>
    static class EeGeoMath
    {
        //Constants used for Earth's elliptical shape calculations (Semi-axes)
        const double EquatorialRadius = 6378.1370; //Semi-axis a
        const double PolarRadius = 6356.7523142; //Semi-axis c
        const double Flattening = (EquatorialRadius - PolarRadius) / EquatorialRadius; //Flattening coefficient
        /// <summary>
        /// First eccentricity squared, e² = 1 - c²/a², which is about 0.006694.
        /// </summary>
        const double Esquare = 0.00669437999014; //Squared eccentricity


        #region Coordinates methods
        /// <summary>
        /// Moves a coordinate by a metre offset, with X east and Y north, using the local radii at
        /// the starting latitude. It is accurate only for short distances, and at ±90° the
        /// east-west radius is zero, which makes dmeter infinite.
        /// </summary>
        public static Coordinates2D GetCoordinatesFromOffset(Coordinates2D originalCoordinate, int offsetX, int offsetY)
        {
            //Convert to different measurment units
            double dmeter = 180.0d / (Math.PI * GetEarthLongitudinalRadius(originalCoordinate.lat) * 1000); 
            double dmeterlat = 180.0d / (Math.PI * GetEarthRadiusOfCurvatureInTheMeridian(originalCoordinate.lat) * 1000);

            double offsetXInDegrees = offsetX * dmeter;
            double offsetYInDegrees = offsetY * dmeterlat;

            double CalculatedLng = originalCoordinate.lng + offsetXInDegrees;
            double CalculatedLat = originalCoordinate.lat + offsetYInDegrees;
            
            return new Coordinates2D { lng = CalculatedLng, lat = CalculatedLat };
        }
        #endregion

        #region Earth's geometry methods
        /// <summary>
        /// Calculates radius of curvature in the Meridian at desired latitude
        /// </summary>
        /// <param name="latitude"></param>
        /// <returns>Radius in Meridian (North-South) in km</returns>
        public static double GetEarthRadiusOfCurvatureInTheMeridian(double latitude)
        {
            double phi = DegToRad(latitude);

            return (GetEarthRadiusOfCurvatureInThePrimeVertical(latitude) * (1 - Esquare) / (1 - (Esquare * Math.Sin(phi) * Math.Sin(phi))));
        }

        /// <summary>
        /// Calculates longitudinal radius at desired latitude
        /// </summary>
        /// <param name="latitude"></param>
        /// <returns>Radius in Parallel (East-West) in km</returns>
        public static double GetEarthLongitudinalRadius(double latitude)
        {
            double phi = DegToRad(latitude);
            // The radius of the parallel is N·cos φ; at 60° it is about 3197 km.
            return GetEarthRadiusOfCurvatureInThePrimeVertical(latitude) * Math.Cos(phi);
        }

        ///Not an actual radius, but used for other calculations instead of the usual "Equatorial radius" (6378 km)
        /// <summary>
        /// Calculates radius of curvature in the Prime Vertical at desired latitude
        /// </summary>
        /// <param name="latitude"></param>
        /// <returns>Radious in the Prime Vertical (a semi-axis of ellipse) in km</returns>
        public static double GetEarthRadiusOfCurvatureInThePrimeVertical(double latitude)
        {
            double a = EquatorialRadius;
            double phi = DegToRad(latitude);

            return a / (Math.Sqrt(1 - Esquare * Math.Sin(phi) * Math.Sin(phi)));
        }
        #endregion

        #region Conversion methods
        public static double DegToRad(double deg)
        {
            return deg * Math.PI / 180.0;
        }

        public static double RadToDeg(double rad)
        {
            return rad * 180.0 / Math.PI;
        }
        #endregion

        #region Tile system math methods
        /// <summary>
        /// Calculates the x tile coordinate from a longitude (Valid also for non-integer results)
        /// </summary>
        /// <param name="lngDeg"></param>
        /// <param name="zoom"></param>
        /// <returns>x tile coordinate in 'zoom'</returns>
        public static double GetTileXAtZoom(double lngDeg, int zoom)
        {
            ClampLongitude(ref lngDeg);
            // Example: lng 0 at zoom 1 gives (180/360)·2 = 1.0. The fraction gives the position
            // inside the tile.
            return ((lngDeg + 180.0) / 360.0 * Math.Pow(2.0, zoom));
        }

        /// <summary>
        /// Unlike X, latitude is not clamped; at ±90° tan and sec blow up and the result is
        /// ±infinity or NaN.
        /// </summary>
        public static double GetTileYAtZoom(double latDeg, int zoom)
        {
            double latRad = latDeg * (Math.PI / 180.0);
            double mercatorY = Math.Log(Math.Tan(latRad) + 1 / Math.Cos(latRad));
            // Example: lat 0 gives mercatorY 0, so 2^(zoom-1), the middle row. Y grows southward.
            return (Math.Pow(2.0, zoom-1) * (1d - mercatorY / Math.PI));
        }

        /// <summary>
        /// tileY+1 is the tile's southern edge because Y grows southward, so the lat values are
        /// swapped when sw and ne are built.
        /// </summary>
        public static LngLatBounds GetTileBounds(int tileX, int tileY, int zoom)
        {
            Coordinates2D swCoord = TileNumToLonLat(tileX, tileY, zoom); 
            Coordinates2D neCoord = TileNumToLonLat(tileX + 1, tileY + 1, zoom); 

            LngLatBounds result = new LngLatBounds
            {
                sw = new Coordinates2D { lng = swCoord.lng, lat = neCoord.lat },
                ne = new Coordinates2D { lng = neCoord.lng, lat = swCoord.lat },
            };

            return result;
        }

        public static Coordinates2D TileNumToLonLat(int tileX, int tileY, int zoom)
        {
            // Number of tiles along one axis, 2^zoom. At zoom 16 that is 65536.
            int worldTileSize = Convert.ToInt32(Math.Pow(2.0d, zoom));

            double lng = -180.0d + tileX * (360.0d / (double)worldTileSize); //Tile n's lower coordinate
            // Inverse Web Mercator; tileY 0 gives about 85.0511°, the projection's latitude limit.
            double lat = RadToDeg(Math.Atan(Math.Sinh(Math.PI * (1.0d - 2.0d * tileY / (double)worldTileSize))));    //Converting from Mercator to WGS84

            Coordinates2D result = new Coordinates2D { lng = lng, lat = lat };
            return result;
        }

        public static bool IsCoordInsideBounds(double lng, double lat, LngLatBounds bounds)
        {
            Coordinates2D coord = new Coordinates2D { lng = lng, lat = lat };
            return IsCoordInsideBounds(coord, bounds);
        }

        public static bool IsCoordInsideBounds(Coordinates2D coord, LngLatBounds bounds)
        {
            // Edges count as inside; the test does not handle bounds that cross the antimeridian.
            return !(coord.lng < bounds.sw.lng || bounds.ne.lng < coord.lng || coord.lat < bounds.sw.lat || bounds.ne.lat < coord.lat);
        }

        /// <summary>
        /// Maps a tile set to another zoom. Going down, child tiles fold into their parent (at a
        /// factor of 2, tile (5,7) becomes (2,3)). Going up, each tile expands into a factor²
        /// block. Equal zooms return an empty set, not a copy.
        /// </summary>
        public static HashSet<Point> GetTilesAtDifferentZoom(HashSet<Point> tileSet, int sourceZoom, int targetZoom)
        {
            HashSet<Point> outputTileSet = new HashSet<Point>();

            if (sourceZoom == targetZoom)
                return outputTileSet;

            foreach (Point tile in tileSet)
            {
                if (targetZoom < sourceZoom) //Downscale, same location, one tile
                {
                    int scaleFactor = (int)Math.Pow(2, sourceZoom - targetZoom);
                    Point newTile = new Point()
                    {
                        X = tile.X / scaleFactor, 
                        Y = tile.Y / scaleFactor,
                    };
                    outputTileSet.Add(newTile);
                }
                else // sourceZoom < targetZoom //Upscale, same location, 1(self/original tile) to n (upscaled tiles, to higher zoom) tiles
                {
                    double scaleFactor = Math.Pow(2, targetZoom - sourceZoom);
                    for (int k = 0; k < scaleFactor; k++) //Find upscaled tiles for X dimension
                        for (int l = 0; l < scaleFactor; l++) //Same for Y dimension
                        {
                            Point newTile = new Point()
                            {
                                X = (int)(tile.X * scaleFactor + k),
                                Y = (int)(tile.Y * scaleFactor + l),
                            };
                            outputTileSet.Add(newTile);
                        }
                }
            }
            
            return outputTileSet;
        }

        /// <summary>
        /// Wraps overflowing values into the -180.0 to 180.0 range
        /// </summary>
        /// <param name="value"></param>
        public static void ClampLongitude(ref double value)
        {
            double upperBound = 180;
            double lowerBound = -180;
            double range = upperBound - lowerBound;

            while (value < lowerBound)
                value += range;

            while (value > upperBound)
                value -= range;
        }
        #endregion
    }
}
