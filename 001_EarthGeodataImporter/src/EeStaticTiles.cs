/*
 * Builds one map image for an area from static style tiles: it picks the highest zoom, from 18
 * down, whose tile grid has at most 16 tiles, downloads that grid, and on any missing tile retries
 * one zoom lower until zoom 12. The tiles are then merged and the image's file name is returned,
 * or an empty string on failure.
 */
using System.Drawing;

namespace EarthGeodataImporter
{
    internal static class EeStaticTiles
    {
        private const int TileWidth = 512;   // px
        private const int TileHeight = 512;  // px
        private const int MaxResSquared = 4194304;
        private const int MaxZoom = 18;
        private const int MinZoom = 12;

        public static string GetMapImage(LngLatBounds mapBounds, string mapboxToken, string mapStyle)
        {
            int zoom = MaxZoom;
            int maxTiles = 16;
            string tileStyle = mapStyle;

            // try download all the tile images covering target area
            var downloader = new EeTilesDownloader(mapboxToken);
            Point[,] tilesMap = downloader.GetTilesMap(ref zoom, mapBounds, true, maxTiles);
            bool success = downloader.DownloadTiles(tilesMap, zoom, TileType.Static, tileStyle);

            // if fail decrease zoom until success
            while (!success && zoom > MinZoom)
            {
                zoom--;
                tilesMap = downloader.GetTilesMap(ref zoom, mapBounds);
                success = downloader.DownloadTiles(tilesMap, zoom, TileType.Static, tileStyle);
            }

            // merge the tiles in one image
            string imageName = "";
            if (success)
            {
                // The merger reads tiles from the same folder the downloader writes static tiles
                // to.
                var merger = new EeTileMerger(EeEnvironment.MapboxStaticTilesDir, EeEnvironment.EarthImagesDir);
                imageName = merger.CreateImage(tilesMap, mapBounds, zoom, tileStyle, TileWidth, TileHeight);
                if (string.IsNullOrEmpty(imageName))
                {
                    EeLogger.Log("Get map image failed! Couldn't create image");
                }
            }
            else
            {
                EeLogger.Log("Get map image failed! Couldn't get all tiles");
            }

            return imageName;
        }
    }
}
