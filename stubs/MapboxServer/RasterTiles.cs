// Stands in for the map tile web API's raster tiles: a 512 px style tile drawn per tile, and a
// 256 px terrain-RGB tile encoding a smooth height field of longitude/latitude.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

namespace MapboxServer
{
    internal static class RasterTiles
    {
        private static readonly object GdiLock = new object();

        public static byte[] Style(string style, int z, int x, int y)
        {
            long s = 0;
            foreach (char c in style)
                s = s * 31 + c;
            uint h = Program.Hash(s, z, x, y);
            var back = Color.FromArgb(80 + (int)(h % 150), 80 + (int)(h / 150 % 150), 80 + (int)(h / 22500 % 150));
            lock (GdiLock)
            {
                using (var bmp = new Bitmap(512, 512, PixelFormat.Format24bppRgb))
                using (var g = Graphics.FromImage(bmp))
                using (var grid = new Pen(Color.FromArgb(back.R / 2, back.G / 2, back.B / 2), 1))
                using (var border = new Pen(Color.Black, 4))
                using (var font = new Font(FontFamily.GenericSansSerif, 20, FontStyle.Bold, GraphicsUnit.Pixel))
                {
                    // The tile shows only a tinted grid, a border and the style id with z/x/y,
                    // where the Mapbox API renders the named style's map.
                    g.Clear(back);
                    for (int i = 64; i < 512; i += 64)
                    {
                        g.DrawLine(grid, i, 0, i, 512);
                        g.DrawLine(grid, 0, i, 512, i);
                    }
                    g.DrawRectangle(border, 2, 2, 508, 508);
                    g.DrawString(style + "\n" + z + "/" + x + "/" + y, font, Brushes.White, 16, 16);
                    return Png(bmp);
                }
            }
        }

        // Height in metres at a longitude/latitude: a few overlapping smooth waves.
        public static double Height(double lng, double lat)
        {
            double a = lng * Math.PI / 180.0, b = lat * Math.PI / 180.0;
            return 300.0 + 200.0 * Math.Sin(a * 500.0) * Math.Cos(b * 500.0)
                + 50.0 * Math.Sin(a * 3000.0 + b * 2000.0) + 10.0 * Math.Cos(a * 40000.0) * Math.Sin(b * 30000.0);
        }

        public static byte[] TerrainRgb(int z, int x, int y)
        {
            const int size = 256;
            var row = new byte[size * 3];
            lock (GdiLock)
            {
                using (var bmp = new Bitmap(size, size, PixelFormat.Format24bppRgb))
                {
                    var data = bmp.LockBits(new Rectangle(0, 0, size, size), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
                    for (int py = 0; py < size; py++)
                    {
                        double lat = Program.Lat(y + (py + 0.5) / size, z);
                        for (int px = 0; px < size; px++)
                        {
                            double lng = Program.Lng(x + (px + 0.5) / size, z);
                            int v = (int)Math.Round((Height(lng, lat) + 10000.0) * 10.0);
                            row[px * 3] = (byte)(v & 255);
                            row[px * 3 + 1] = (byte)((v >> 8) & 255);
                            row[px * 3 + 2] = (byte)((v >> 16) & 255);
                        }
                        Marshal.Copy(row, 0, data.Scan0 + py * data.Stride, row.Length);
                    }
                    bmp.UnlockBits(data);
                    return Png(bmp);
                }
            }
        }

        private static byte[] Png(Bitmap bmp)
        {
            using (var ms = new MemoryStream())
            {
                bmp.Save(ms, ImageFormat.Png);
                return ms.ToArray();
            }
        }
    }
}
