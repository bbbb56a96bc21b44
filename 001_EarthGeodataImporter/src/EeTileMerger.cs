/*
 * Stitches cached tiles into one PNG that covers exactly the target area. CreateImage stores the
 * grid, style and tile size in fields, converts the area edges to pixel offsets inside the
 * boundary tiles, and sizes the bitmap as the cropped left column, the full inner columns and the
 * cropped right column, with rows sized likewise. It then walks columns left to right and, within
 * each, rows top to bottom, copying the needed part of each tile through MergeImage, which finds
 * tile files with GetTilePath.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace EarthGeodataImporter
{
    internal class EeTileMerger
    {
        private readonly string mTilesPath;
        private readonly string mOutputPath;
        /// <summary>
        /// These fields are set at the start of each CreateImage call and read by the helpers
        /// below.
        /// </summary>
        private string mZoomPath;

        private Point[,] mTilesMap;
        private string mTileStyle;
        private int mTileWidth;
        private int mTileHeight;

        public EeTileMerger(string tilesPath, string outputPath)
        {
            mTilesPath = tilesPath;
            mOutputPath = outputPath;
        }

        // Create an image for the target area
        public string CreateImage(Point[,] tilesMap, LngLatBounds mapBounds, int zoom, string tileStyle, int tileWidth, int tileHeight)
        {
            string imageName = "";
            
            string dirZoomName = zoom.ToString();
            mZoomPath = Path.Combine(mTilesPath, dirZoomName);
            mTilesMap = tilesMap;
            mTileStyle = tileStyle;
            mTileWidth = tileWidth;
            mTileHeight = tileHeight;

            int tilesX = mTilesMap.GetLength(0);
            int tilesY = mTilesMap.GetLength(1);

            // Fractional tile coordinates of the area edges; Top comes from the north-east
            // latitude because tile Y numbers grow southward.
            var targetAreaTiles = new BoundaryTiles
            {
                Left = EeGeoMath.GetTileXAtZoom(mapBounds.sw.lng, zoom),
                Right = EeGeoMath.GetTileXAtZoom(mapBounds.ne.lng, zoom),
                Top = EeGeoMath.GetTileYAtZoom(mapBounds.ne.lat, zoom),
                Bottom = EeGeoMath.GetTileYAtZoom(mapBounds.sw.lat, zoom)
            };

            // Pixel coordinates in the boundary tiles
            int aLeft = TileCoordXToPixel(targetAreaTiles.Left);
            // aRight is the last pixel used in the right tile; when the edge falls exactly on a
            // tile border it becomes -1, hPixRight becomes 0 and the right column is skipped.
            int aRight = TileCoordXToPixel(targetAreaTiles.Right) - 1; // don't take into account the pixel on the limit
            int aTop = TileCoordYToPixel(targetAreaTiles.Top);
            int aBottom = TileCoordYToPixel(targetAreaTiles.Bottom) - 1;  // don't take into account the pixel on the limit

            // num of pixels for each tile type left, horizontal, right
            int hPixLeft, hPixRight, totalPixX;
            // Example with 512 px tiles and three columns: aLeft 128 and aRight 255 give hPixLeft
            // 384, hPixRight 256 and a width of 384 + 256 + 512 = 1152.
            if (tilesX >= 2)
            {
                hPixLeft = tileWidth - aLeft;
                hPixRight = aRight + 1;
                totalPixX = hPixLeft + hPixRight + (tilesX - 2) * tileWidth;
            }
            else
            {
                // With a single column both ends lie in the same tile, so the width is the span
                // between them: aLeft 100 and aRight 299 give 200.
                int totalPixels = aRight - aLeft + 1;
                hPixRight = totalPixels;
                hPixLeft = totalPixels;
                totalPixX = totalPixels;
            }

            // num of pixels for each tile type top, vertical, bottom
            int vPixTop, vPixVer, totalPixY;
            if (tilesY >= 2)
            {
                vPixTop = tileHeight - aTop;
                // vPixVer is the height taken from the bottom row of tiles, counted from its top.
                vPixVer = aBottom + 1;
                totalPixY = vPixTop + vPixVer + (tilesY - 2) * tileHeight;
            }
            else
            {
                int totalPixels = aBottom - aTop + 1;
                vPixVer = totalPixels;
                vPixTop = totalPixels;
                totalPixY = totalPixels;
            }

            // A Bitmap cannot have a zero dimension, so an empty name is returned instead.
            if (totalPixX == 0 || totalPixY == 0)
                return imageName;

            // create image with minimum size possible
            using (Bitmap bmp = new Bitmap(totalPixX, totalPixY))
            {
                using (Graphics grap = Graphics.FromImage(bmp))
                {
                    // Parts whose tile fails to load stay orange.
                    grap.Clear(Color.Orange);

                    // merge left tiles
                    var insertionPnt = new Point(0, 0);
                    if (hPixLeft > 0)
                    {
                        // draw top left little section
                        if (vPixTop > 0)
                        {
                            // The top-left tile is cropped on both its left and top sides.
                            MergeImage(grap, 0, 0, insertionPnt, new Rectangle(aLeft, aTop, hPixLeft, vPixTop));
                            insertionPnt.Y += vPixTop;
                        }

                        // draw middle left section
                        for (int i = 2; i < tilesY; ++i)
                        {
                            MergeImage(grap, 0, i - 1, insertionPnt, new Rectangle(aLeft, 0, hPixLeft, tileHeight));
                            insertionPnt.Y += tileHeight;
                        }

                        // draw bottom left little section
                        if (vPixVer > 0)
                        {
                            // The bottom-left crop starts at the tile's top edge and keeps vPixVer
                            // pixels.
                            MergeImage(grap, 0, tilesY - 1, insertionPnt, new Rectangle(aLeft, 0, hPixLeft, vPixVer));
                        }

                        insertionPnt.X += hPixLeft;
                    }

                    // merge middle tiles
                    for (int x = 2; x < tilesX; ++x)
                    {
                        insertionPnt.Y = 0;

                        // draw top middle little section
                        if (vPixTop > 0)
                        {
                            MergeImage(grap, x - 1, 0, insertionPnt, new Rectangle(0, aTop, tileWidth, vPixTop));
                            insertionPnt.Y += vPixTop;
                        }

                        // draw middle middle section
                        for (int y = 2; y < tilesY; ++y)
                        {
                            MergeImage(grap, x - 1, y - 1, insertionPnt, new Rectangle(0, 0, tileWidth, tileHeight));
                            insertionPnt.Y += tileHeight;
                        }

                        // draw bottom middle little section
                        if (vPixVer > 0)
                        {
                            MergeImage(grap, x - 1, tilesY - 1, insertionPnt, new Rectangle(0, 0, tileWidth, vPixVer));
                        }

                        insertionPnt.X += tileWidth;
                    }

                    // X already points past the last inner column; only Y must restart for the
                    // right column.
                    insertionPnt.Y = 0;

                    // merge right tiles
                    if (hPixRight > 0)
                    {
                        // draw top right little section
                        if (vPixTop > 0)
                        {
                            MergeImage(grap, tilesX - 1, 0, insertionPnt, new Rectangle(0, aTop, hPixRight, vPixTop));
                            insertionPnt.Y += vPixTop;
                        }

                        // draw middle right section
                        for (int i = 2; i < tilesY; ++i)
                        {
                            MergeImage(grap, tilesX - 1, i - 1, insertionPnt, new Rectangle(0, 0, hPixRight, tileHeight));
                            insertionPnt.Y += tileHeight;
                        }

                        // draw bottom right little section
                        if (vPixVer > 0)
                        {
                            MergeImage(grap, tilesX - 1, tilesY - 1, insertionPnt, new Rectangle(0, 0, hPixRight, vPixVer));
                        }
                    }
                }

                // save image
                DateTime now = DateTime.Now;
                // The name is built from the local time parts without zero padding.
                imageName = $"{now.Year}{now.Month}{now.Day}{now.Hour}{now.Minute}{now.Second}.png";
                using (FileStream fs = new FileStream(Path.Combine(mOutputPath, imageName), FileMode.Create))
                {
                    bmp.Save(fs, ImageFormat.Png);
                }

                return imageName;
            }
        }

        /// <summary>
        /// Keeps the fractional part of a tile coordinate as a pixel offset: 1234.25 with 512 px
        /// tiles gives round(0.25 × 512) = 128.
        /// </summary>
        private int TileCoordXToPixel(double coord)
        {
            int i = (int)coord;
            double t = coord - i;
            return (int)Math.Round(t * mTileWidth);
        }

        private int TileCoordYToPixel(double coord)
        {
            int i = (int)coord;
            double t = coord - i;
            return (int)Math.Round(t * mTileHeight);
        }

        private void MergeImage(Graphics g, int tileMapX, int tileMapY, Point insertionPoint, Rectangle srcTileSection)
        {
            try
            {
                // Only srcTileSection of the tile is drawn, with its top-left corner at the
                // insertion point.
                g.DrawImage(Image.FromFile(GetTilePath(mTilesMap[tileMapX, tileMapY])), insertionPoint.X, insertionPoint.Y, srcTileSection, GraphicsUnit.Pixel);
            }
            catch (Exception ex)
            {
                // A missing or unreadable tile is logged and skipped, so the image is still saved.
                EeLogger.Log("MergeImage error: " + ex.Message);
            }
        }

        private string GetTilePath(Point tileCoord)
        {
            // Matches the zoom/x/y-plus-style.png layout that EeTilesDownloader uses for static
            // tiles.
            return Path.Combine(mZoomPath, tileCoord.X.ToString(), tileCoord.Y + mTileStyle + ".png");
        }
    }
}
