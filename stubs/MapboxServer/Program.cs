// Stands in for the map tile web API: an HTTP server on 127.0.0.1 answering the style raster
// tile, terrain-RGB and streets vector tile requests with tiles computed from z/x/y.
using System;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace MapboxServer
{
    internal static class Program
    {
        private static readonly Regex StyleTile = new Regex(@"^/styles/v1/mapbox/([^/]+)/tiles/(\d+)/(\d+)/(\d+)$");
        private static readonly Regex TerrainTile = new Regex(@"^/v4/mapbox\.terrain-rgb/(\d+)/(\d+)/(\d+)\.pngraw$");
        private static readonly Regex StreetsTile = new Regex(@"^/v4/mapbox\.mapbox-streets-v8/(\d+)/(\d+)/(\d+)\.mvt$");

        private static int Main(string[] args)
        {
            int port;
            if (args.Length < 1 || !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("usage: MapboxServer PORT");
                return 2;
            }
            var prefix = "http://127.0.0.1:" + port + "/";
            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Console.WriteLine("listening on " + prefix);
            Console.Out.Flush();
            while (true)
            {
                var context = listener.GetContext();
                ThreadPool.QueueUserWorkItem(_ => Handle(context));
            }
        }

        private static void Handle(HttpListenerContext context)
        {
            var response = context.Response;
            try
            {
                var path = context.Request.Url.AbsolutePath;
                var token = context.Request.QueryString["access_token"];
                Match m;
                byte[] body = null;
                string type = null;
                int status = 200;
                if ((m = StyleTile.Match(path)).Success)
                {
                    if (TryTile(m, 2, out int z, out int x, out int y))
                    {
                        type = "image/png";
                        // This stub lets any non-empty access_token through, while the Mapbox API
                        // also answers 401 for a token it does not accept.
                        if (!string.IsNullOrEmpty(token))
                            body = RasterTiles.Style(m.Groups[1].Value, z, x, y);
                    }
                }
                else if ((m = TerrainTile.Match(path)).Success)
                {
                    if (TryTile(m, 1, out int z, out int x, out int y))
                    {
                        type = "image/png";
                        if (!string.IsNullOrEmpty(token))
                            body = RasterTiles.TerrainRgb(z, x, y);
                    }
                }
                else if ((m = StreetsTile.Match(path)).Success)
                {
                    if (TryTile(m, 1, out int z, out int x, out int y))
                    {
                        type = "application/vnd.mapbox-vector-tile";
                        if (!string.IsNullOrEmpty(token))
                            body = StreetsTiles.Gzipped(z, x, y);
                    }
                }
                if (type == null)
                    status = 404;
                else if (body == null)
                    status = 401;
                if (status != 200)
                {
                    type = "text/plain";
                    // Errors come as plain text here, while the Mapbox API sends error bodies as
                    // JSON with a message field.
                    body = Encoding.UTF8.GetBytes(status == 404 ? "no tile at this path" : "a tile needs an access token");
                }
                response.StatusCode = status;
                response.ContentType = type;
                response.ContentLength64 = body.Length;
                response.OutputStream.Write(body, 0, body.Length);
                Console.WriteLine(status + " " + path);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("error: " + e.Message);
                try { response.StatusCode = 500; } catch (Exception) { }
            }
            finally
            {
                try { response.Close(); } catch (Exception) { }
            }
        }

        // z/x/y from groups first..first+2, within the tile range of the zoom.
        private static bool TryTile(Match m, int first, out int z, out int x, out int y)
        {
            x = y = 0;
            bool ok = int.TryParse(m.Groups[first].Value, out z) && z <= 22
                && int.TryParse(m.Groups[first + 1].Value, out x) && int.TryParse(m.Groups[first + 2].Value, out y);
            return ok && x < (1L << z) && y < (1L << z);
        }

        // Longitude/latitude (degrees) of fractional tile coordinates at zoom z.
        internal static double Lng(double tx, int z)
        {
            return tx / Math.Pow(2, z) * 360.0 - 180.0;
        }

        internal static double Lat(double ty, int z)
        {
            return Math.Atan(Math.Sinh(Math.PI * (1.0 - 2.0 * ty / Math.Pow(2, z)))) * 180.0 / Math.PI;
        }

        internal static uint Hash(params long[] values)
        {
            ulong h = 1469598103934665603UL;
            foreach (var v in values)
            {
                h ^= (ulong)v;
                h *= 1099511628211UL;
                h ^= h >> 29;
            }
            return (uint)(h ^ (h >> 32));
        }
    }
}
