/*
 * Downloads terrain RGB tiles at zoom 15 for the area's grid and then for the extra tiles passed
 * in, through one downloader.
 */
using System.Collections.Generic;
using System.Drawing;

namespace EarthGeodataImporter
{
    internal static class EeTerrainRgbTiles
    {
        private const int MaxZoom = 15;
        public const int Zoom = 15;

        public static bool GetTiles(LngLatBounds mapBounds, string mapboxToken, HashSet<Point> extraTiles)
        {
            int zoom = Zoom;

            var downloader = new EeTilesDownloader(mapboxToken);

            Point[,] tilesMap = downloader.GetTilesMap(ref zoom, mapBounds);
            downloader.DownloadTiles(tilesMap, zoom, TileType.TerrainRGB);
            downloader.DownloadTiles(extraTiles, zoom, TileType.TerrainRGB);

            // AcquiredTiles adds up both calls, so one cached or downloaded tile is enough for
            // success.
            bool success = downloader.AcquiredTiles > 0;
            if (!success)
            {
                EeLogger.Log("Unnable to get terrain RGB tiles");
            }

            return success;
        }
    }
}
