/*
 * Success requires at least one tile on disk and at least one tile that
 * EeDorvilinVectorTile.Create accepts; the coverage tiles those objects report, minus the grid
 * itself, are handed back through coverageTiles for the terrain download.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace EarthGeodataImporter
{
    /// <summary>
    /// Gets the Mapbox Streets vector tiles at zoom 16, records their range in the registry and
    /// converts them to Dorvilin tiles.
    /// </summary>
    internal static class EeVectorTiles
    {
        private const int BuildingsMinZoom = 13;
        private const int AllBuildingsMinZoom = 16;
        private const int RoadsMinZoom = 3;
        public const int Zoom = 16;

        public static bool GetTiles(LngLatBounds mapBounds, string mapboxToken, ref HashSet<Point> coverageTiles)
        {
            int zoom = Zoom;

            var downloader = new EeTilesDownloader(mapboxToken);
            // No tile limit is passed, so zoom stays 16.
            Point[,] tilesMap = downloader.GetTilesMap(ref zoom, mapBounds);

            // The result is ignored: a partly fetched grid still goes on as long as AcquiredTiles
            // is above zero.
            downloader.DownloadTiles(tilesMap, zoom, TileType.VectorStreets);

            if (downloader.AcquiredTiles > 0)
            {
                // The bounds are recomputed from the area edges rather than read from tilesMap.
                int left = (int)EeGeoMath.GetTileXAtZoom(mapBounds.sw.lng, zoom);
                int right = (int)EeGeoMath.GetTileXAtZoom(mapBounds.ne.lng, zoom);
                int top = (int)EeGeoMath.GetTileYAtZoom(mapBounds.ne.lat, zoom);
                int bottom = (int)EeGeoMath.GetTileYAtZoom(mapBounds.sw.lat, zoom);

                // The key path comes from the command-line arguments; the values are written as
                // DWORDs.
                var registryFiler = new EeRegistryFiler(EeEnvironment.CmdLineArgs.RegistryKey);
                registryFiler.Write("VTileZoom", zoom);
                registryFiler.Write("VTileLeft", left);
                registryFiler.Write("VTileRight", right);
                registryFiler.Write("VTileTop", top);
                registryFiler.Write("VTileBottom", bottom);

                return GetDorvilinTiles(tilesMap, zoom, ref coverageTiles);
            }

            EeLogger.Log("Unnable to get mapbox vector tiles");
            return false;
        }

        /// <summary>
        /// Tiles whose Create call fails are skipped; the method returns true if at least one
        /// succeeded.
        /// </summary>
        private static bool GetDorvilinTiles(Point[,] tilesMap, int zoom, ref HashSet<Point> coverageTiles)
        {
            int tilesDone = 0;

            // create a directory with the zoom number in the name in vT folder
            // create x directories for the x coords in the zoom dir
            // try create for every y coord in x directory
            string dirZoomPath = Path.Combine(EeEnvironment.DorvilinVectorTDir, zoom.ToString());
            Directory.CreateDirectory(dirZoomPath);

            int tilesX = tilesMap.GetLength(0);
            int tilesY = tilesMap.GetLength(1);

            for (int x = 0; x < tilesX; ++x)
            {
                int xCoord = tilesMap[x, 0].X;

                string dirXPath = Path.Combine(dirZoomPath, xCoord.ToString());
                Directory.CreateDirectory(dirXPath);

                for (int y = 0; y < tilesY; ++y)
                {
                    int yCoord = tilesMap[0, y].Y;
                    
                    var t = new EeDorvilinVectorTile(zoom, xCoord, yCoord);
                    if (t.Create())
                    {
                        // Coverage points are collected into the caller's set, which may already
                        // hold points.
                        coverageTiles.UnionWith(t.GetCoverageTiles());
                        tilesDone++;
                    }
                }
            }

            // Grid tiles are removed only after all unions, so any reported coverage tile that
            // lands inside the grid is dropped, leaving only tiles outside it.
            for (int x = 0; x < tilesX; ++x)
            {
                for (int y = 0; y < tilesY; ++y)
                {
                    coverageTiles.Remove(tilesMap[x, y]);
                }
            }

            return tilesDone > 0;
        }
    }
}
