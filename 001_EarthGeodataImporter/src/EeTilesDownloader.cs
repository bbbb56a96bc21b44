/*
 * Turns a longitude/latitude box into a grid of tile numbers and fetches each tile from the map
 * API into a per-type cache folder laid out as zoom/x/file, skipping files already on disk.
 * Downloads run as concurrent tasks that are awaited together; a shared counter records how many
 * tiles are present after each call, and a running total adds these up across calls on the same
 * instance. Callers first get a grid and its zoom from GetTilesMap and pass both to DownloadTiles;
 * the set overload takes loose tiles instead.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace EarthGeodataImporter
{
    internal class EeTilesDownloader
    {
        private int mAcquiredTilesTotal; // combine all calls
        /// <summary>
        /// Reset at the start of each DownloadTiles call and incremented from download tasks, hence
        /// the Interlocked calls.
        /// </summary>
        private int mAcquiredTilesSession; // only current call
        private int mStartedDownloads;
        /// <summary>
        /// Sum over every DownloadTiles call on this instance, whether or not each call got all its
        /// tiles.
        /// </summary>
        public int AcquiredTiles => mAcquiredTilesTotal;
        private readonly string mMapboxToken;

        public EeTilesDownloader(string mapboxToken)
        {
            mAcquiredTilesTotal = 0;
            mAcquiredTilesSession = 0;
            mStartedDownloads = 0;
            mMapboxToken = mapboxToken;
        }

        // Creates a map of tile numbers (x/y) for the target area 
        public Point[,] GetTilesMap(ref int zoom, LngLatBounds bounds, bool limited = false, int maxTiles = 0)
        {
            // An empty 0 by 0 grid is returned for zoom 0 or below, which also ends the limited
            // recursion.
            Point[,] tilesMap = new Point[0, 0];

            if (zoom <= 0) return tilesMap;

            // Number of tiles along each axis at this zoom, for example 65536 at zoom 16.
            int powZoom = Convert.ToInt32(Math.Pow(2, zoom));

            // Clamp longitude values so that we can go over the dateline.
            EeGeoMath.ClampLongitude(ref bounds.sw.lng);
            EeGeoMath.ClampLongitude(ref bounds.ne.lng);

            BoundaryTiles tileBorders = new BoundaryTiles { 
                Left = EeGeoMath.GetTileXAtZoom(bounds.sw.lng, zoom),
                Right = EeGeoMath.GetTileXAtZoom(bounds.ne.lng, zoom),
                Top = EeGeoMath.GetTileYAtZoom(bounds.ne.lat, zoom),
                Bottom = EeGeoMath.GetTileYAtZoom(bounds.sw.lat, zoom) };

            // The integer parts pick the tile that contains each edge.
            int left = (int)tileBorders.Left;
            int right = (int)tileBorders.Right;
            int top = (int)tileBorders.Top;
            int bottom = (int)tileBorders.Bottom;

            // When the area crosses the dateline the right tile has a smaller number than the
            // left: at zoom 2 with left 3 and right 0 this gives 4 - 3 + 1 = 2 columns, tiles 3
            // and 0.
            int tilesX = right >= left ? right - left + 1 : powZoom - left + (right + 1);
            int tilesY = bottom - top + 1;
            
            // The product is taken in long so large grids cannot overflow before the comparison.
            long targetAreaTiles = (long)tilesX * (long)tilesY;
            // In limited mode a grid above maxTiles makes the method retry one zoom lower; the
            // caller's zoom is updated through ref, so it learns the zoom actually used.
            if (limited && targetAreaTiles > maxTiles)
            {
                zoom -= 1;
                return GetTilesMap(ref zoom, bounds, limited, maxTiles);
            }

            // Every column shares one X and every row one Y; DownloadTiles depends on this layout.
            tilesMap = new Point[tilesX, tilesY];

            for (int i = 0; i < tilesX; ++i)
            {
                for (int j = 0; j < tilesY; ++j)
                {
                    int tileIndX = left + i;
                    // Columns past the last tile number wrap round to 0.
                    if (tileIndX >= powZoom)
                        tileIndX -= powZoom;

                    tilesMap[i, j] = new Point(tileIndX, top + j);
                }
            }

            return tilesMap;
        }

        public bool DownloadTiles(Point[,] tileMap, int zoom, TileType tileType, string staticTileStyle = "")
        {
            List<Task> tileDownloadTasks = new List<Task>();

            // create a directory with the zoom number in the name in the tiles folder
            // create x directories for the x coords in the zoom dir
            // try get a file for every y coord in x directory
            string dirPath = "";
            // Each tile type has its own cache root, laid out as zoom/x/file.
            switch (tileType)
            {
                case TileType.Static:
                    dirPath = EeEnvironment.MapboxStaticTilesDir;
                    break;
                case TileType.VectorStreets:
                    dirPath = EeEnvironment.MapboxVectorTDir;
                    break;
                case TileType.TerrainRGB:
                    dirPath = EeEnvironment.TerrainRGBDir;
                    break;
            }

            string dirZoomPath = Path.Combine(dirPath, zoom.ToString());
            Directory.CreateDirectory(dirZoomPath);

            int tilesX = tileMap.GetLength(0);
            int tilesY = tileMap.GetLength(1);

            mAcquiredTilesSession = 0;

            for (int x = 0; x < tilesX; ++x)
            {
                // X is read from row 0 and Y from column 0, which holds because GetTilesMap fills
                // whole columns and rows with equal values.
                int xCoord = tileMap[x, 0].X;
                string dirXPath = Path.Combine(dirZoomPath, xCoord.ToString());
                Directory.CreateDirectory(dirXPath);

                for (int y = 0; y < tilesY; ++y)
                {
                    int yCoord = tileMap[0, y].Y;
                    string tileName = "";
                    string tileUrl = "";

                    switch (tileType)
                    {
                        case TileType.Static:
                            // Static file names include the style so several styles of one tile
                            // can be cached side by side.
                            tileName = Path.Combine(dirXPath, yCoord + staticTileStyle + ".png");
                            tileUrl = Properties.Settings.Default.MapApiBaseUrl + $"/styles/v1/mapbox/{staticTileStyle}/tiles/{zoom}/{xCoord}/{yCoord}?access_token={mMapboxToken}";
                            break;
                        case TileType.VectorStreets:
                            // Vector tiles are kept decompressed under this name with no
                            // extension.
                            tileName = Path.Combine(dirXPath, yCoord + "v8");
                            tileUrl = Properties.Settings.Default.MapApiBaseUrl + $"/v4/mapbox.mapbox-streets-{"v8"}/{zoom}/{xCoord}/{yCoord}.mvt?access_token={mMapboxToken}";
                            break;
                        case TileType.TerrainRGB:
                            tileName = Path.Combine(dirXPath, yCoord + ".pngraw.png");
                            tileUrl = Properties.Settings.Default.MapApiBaseUrl + $"/v4/mapbox.terrain-rgb/{zoom}/{xCoord}/{yCoord}.pngraw?access_token={mMapboxToken}";
                            break;
                    }

                    // A file already on disk counts as acquired without a request; failed
                    // downloads delete their files, so a failure is not later mistaken for a
                    // cached tile.
                    if (File.Exists(tileName))
                    {
                        Interlocked.Increment(ref mAcquiredTilesSession);
                    }
                    else if (tileType == TileType.VectorStreets)
                    {
                        // Vector tiles arrive gzip-compressed: they are saved with an extra .mvt
                        // extension and unpacked to tileName.
                        string compressedTileName = tileName + ".mvt";
                        tileDownloadTasks.Add(DownloadTileAsync(tileUrl, compressedTileName, true));
                    }
                    else
                    {
                        tileDownloadTasks.Add(DownloadTileAsync(tileUrl, tileName));
                    }
                }
            }

            // wait for all the tiles to be downloaded
            try
            {
                // Blocks until every started download has finished or failed.
                Task.WaitAll(tileDownloadTasks.ToArray());
            }
            catch (AggregateException ae)
            {
                // Each failure is logged with its whole chain of inner exceptions; the count below
                // still decides the result.
                foreach (Exception e in ae.Flatten().InnerExceptions)
                {
                    var inner = e;
                    do
                    {
                        EeLogger.Log("Downloaded tiles exception: " + inner.GetType().Name + ": " + inner.Message);
                        inner = inner.InnerException;
                    }
                    while (inner != null);
                }
            }

            mAcquiredTilesTotal += mAcquiredTilesSession;

            // True only when every grid tile is present: for a 3 by 2 grid with 5 tiles, false is
            // returned while the total still grows by 5.
            return mAcquiredTilesSession == tilesX * tilesY;
        }

        public bool DownloadTiles(HashSet<Point> tileSet, int zoom, TileType tileType, string staticTileStyle = "")
        {
            List<Task> tileDownloadTasks = new List<Task>();

            // create a directory with the zoom number in the name in the tiles folder
            // create x directories for the x coords in the zoom dir
            // try get a file for every y coord in x directory
            string dirPath = "";
            switch (tileType)
            {
                case TileType.Static:
                    dirPath = EeEnvironment.MapboxStaticTilesDir;
                    break;
                case TileType.VectorStreets:
                    dirPath = EeEnvironment.MapboxVectorTDir;
                    break;
                case TileType.TerrainRGB:
                    dirPath = EeEnvironment.TerrainRGBDir;
                    break;
            }

            string dirZoomPath = Path.Combine(dirPath, zoom.ToString());
            Directory.CreateDirectory(dirZoomPath);

            mAcquiredTilesSession = 0;

            // Same steps as the grid overload, but each point gets its own x folder and file.
            foreach (var t in tileSet)
            {
                int xCoord = t.X;
                int yCoord = t.Y;

                string dirXPath = Path.Combine(dirZoomPath, xCoord.ToString());
                Directory.CreateDirectory(dirXPath);

                string tileName = "";
                string tileUrl = "";

                switch (tileType)
                {
                    case TileType.Static:
                        tileName = Path.Combine(dirXPath, yCoord + staticTileStyle + ".png");
                        tileUrl = Properties.Settings.Default.MapApiBaseUrl + $"/styles/v1/mapbox/{staticTileStyle}/tiles/{zoom}/{xCoord}/{yCoord}?access_token={mMapboxToken}";
                        break;
                    case TileType.VectorStreets:
                        tileName = Path.Combine(dirXPath, yCoord + "v8");
                        tileUrl = Properties.Settings.Default.MapApiBaseUrl + $"/v4/mapbox.mapbox-streets-{"v8"}/{zoom}/{xCoord}/{yCoord}.mvt?access_token={mMapboxToken}";
                        break;
                    case TileType.TerrainRGB:
                        tileName = Path.Combine(dirXPath, yCoord + ".pngraw.png");
                        tileUrl = Properties.Settings.Default.MapApiBaseUrl + $"/v4/mapbox.terrain-rgb/{zoom}/{xCoord}/{yCoord}.pngraw?access_token={mMapboxToken}";
                        break;
                }

                if (File.Exists(tileName))
                {
                    Interlocked.Increment(ref mAcquiredTilesSession);
                }
                else if (tileType == TileType.VectorStreets)
                {
                    string compressedTileName = tileName + ".mvt";
                    tileDownloadTasks.Add(DownloadTileAsync(tileUrl, compressedTileName, true));
                }
                else
                {
                    tileDownloadTasks.Add(DownloadTileAsync(tileUrl, tileName));
                }
            }

            // wait for all the tiles to be downloaded
            try
            {
                Task.WaitAll(tileDownloadTasks.ToArray());
            }
            catch (AggregateException ae)
            {
                foreach (Exception e in ae.Flatten().InnerExceptions)
                {
                    var inner = e;
                    do
                    {
                        EeLogger.Log("Downloaded tiles exception: " + inner.GetType().Name + ": " + inner.Message);
                        inner = inner.InnerException;
                    }
                    while (inner != null);
                }
            }

            mAcquiredTilesTotal += mAcquiredTilesSession;

            // An empty set returns true without any download.
            return mAcquiredTilesSession == tileSet.Count;
        }

        /// <summary>
        /// Counts a tile only after the file is saved and, for vector tiles, unpacked; any failure
        /// in between is logged and its files are deleted instead.
        /// </summary>
        private async Task DownloadTileAsync(string url, string fileName, bool decompress = false)
        {
            try
            {
                using (WebClient webclient = new WebClient())
                {
                    Interlocked.Increment(ref mStartedDownloads);
                    await webclient.DownloadFileTaskAsync(url, fileName);
                }

                if (decompress)
                {
                    FileInfo fi = new FileInfo(fileName);
                    Decompress(fi);
                    // delete original compressed file
                    File.Delete(fileName);
                }

                Interlocked.Increment(ref mAcquiredTilesSession);
            }
            catch (Exception e)
            {
                EeLogger.Log("Downloaded tile exception: " + e.GetType().Name + ": " + e.Message);
                EeLogger.Log("Failed to get: " + fileName);
                // Removing the partial file keeps a later call from counting it as cached.
                File.Delete(fileName);
                // For a vector tile the unpacked output, named without the last extension, is
                // removed too: 12v8.mvt leads to 12v8.
                if (decompress)
                    File.Delete(fileName.Remove(fileName.Length - Path.GetExtension(fileName).Length));
            }
        }

        /// <summary>
        /// Writes the gzip-decompressed content of a file to the same path minus its last
        /// extension; the source is left for the caller to delete.
        /// </summary>
        private void Decompress(FileInfo fileInfo)
        {
            using (FileStream originalFileStream = fileInfo.OpenRead())
            {
                string currentFileName = fileInfo.FullName;

                using (FileStream decompressedFileStream = File.Create(currentFileName.Remove(currentFileName.Length - fileInfo.Extension.Length)))
                {
                    using (var decompressionStream = new GZipStream(originalFileStream, CompressionMode.Decompress))
                    {
                        decompressionStream.CopyTo(decompressedFileStream);
                    }
                }
            }
        }
    }
}
