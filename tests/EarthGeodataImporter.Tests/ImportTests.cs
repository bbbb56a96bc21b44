using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Microsoft.Win32;
using Xunit;

namespace EarthGeodataImporter.Tests
{
    public class ImportTests : IClassFixture<TileServer>
    {
        readonly TileServer mServer;
        readonly string mRoot = ImporterRun.NewFolder();
        readonly string mKey = "Software\\EeTest" + Guid.NewGuid().ToString("N");

        // About 600 m by 600 m around a point in Barcelona.
        static readonly LngLatBounds Area = new LngLatBounds
        {
            sw = new Coordinates2D { lng = 2.1664, lat = 41.3773 },
            ne = new Coordinates2D { lng = 2.1736, lat = 41.3827 }
        };

        public ImportTests(TileServer server)
        {
            mServer = server;
            TileServer.PointImporterAt(server.Url);
        }

        string Pub => Path.Combine(mRoot, "pub");
        string Cache => Path.Combine(mRoot, "cache");
        RegistryKey Registry => Microsoft.Win32.Registry.CurrentUser.OpenSubKey(mKey);

        void SetupSilent() =>
            Assert.True(EeEnvironment.Setup(new[] { "0", mKey, Pub, Cache, "1", "token", "2.17", "41.38", "300", "300", "300", "300", "1", "0", "1", "1", "1", "1", "30" }));

        static string[] Files(string dir) =>
            Directory.Exists(dir) ? Directory.GetFiles(dir, "*", SearchOption.AllDirectories) : new string[0];

        [Fact]
        public void SilentImportGetsEveryKindOfTileAndRecordsIt()
        {
            var output = ImporterRun.Run(new[] { "0", mKey, Pub, Cache, "1", "token", "2.17", "41.38", "300", "300", "300", "300", "1", "0", "1", "1", "1", "1", "30" }, null, null);

            string settingsDir = Path.Combine(Pub, "EarthGeodata Import Settings");
            Assert.Contains("Silent Import successful", File.ReadAllText(Path.Combine(settingsDir, "debugCS.log")));
            Assert.True(File.Exists(Path.Combine(settingsDir, "EarthElevationImportData.json")));
            Assert.True(File.Exists(Path.Combine(Pub, "Earth Images", (string)Registry.GetValue("MapImageName"))));
            Assert.Equal(16, Registry.GetValue("VTileZoom"));
            Assert.Equal(21, Registry.GetValue("SamplesX"));
            Assert.Equal("600.000000000000000", Registry.GetValue("MapExtensionX"));
            Assert.NotEmpty(Files(Path.Combine(Cache, "Earth Geodata", "Vector Tiles", "Dorvilin", "16")));
            Assert.NotEmpty(Files(Path.Combine(Cache, "Earth Geodata", "Elevation Data", "Mapbox", "TerrainRGB", "15")));

            // Nothing asked for: nothing is downloaded, and the import still counts as done.
            string root = ImporterRun.NewFolder();
            ImporterRun.Run(new[] { "0", mKey + "Off", Path.Combine(root, "pub"), Path.Combine(root, "cache"), "1", "token", "2.17", "41.38", "300", "300", "300", "300", "0", "0", "0", "0", "1", "0", "30" }, null, null);
            Assert.Empty(Files(Path.Combine(root, "cache", "Earth Geodata")).Where(f => !f.Contains("Cef Cache")));
            Assert.True(File.Exists(Path.Combine(root, "pub", "EarthGeodata Import Settings", "EarthElevationImportData.json")));
        }

        const string Submit = "call ImportManager.SubmitImport {\"mapStyle\":\"outdoors-v11\",\"zoom\":15,\"targetAreaBounds\":{\"sw\":{\"lng\":2.1664,\"lat\":41.3773},\"ne\":{\"lng\":2.1736,\"lat\":41.3827}},\"targetAreaCenter\":{\"lng\":2.17,\"lat\":41.38},\"targetAreaExtension\":{\"x\":600,\"y\":600},\"createMesh\":true,\"createTerrain\":true,\"createBuildings\":false,\"createRoads\":false,\"overrideDocGeolocation\":true,\"samplesDistance\":25,\"samples\":{\"x\":25,\"y\":25},\"elevationSource\":1}";

        [Fact]
        public void InteractiveImportSubmitsSavesAndCloses()
        {
            string[] actions = { "bind ImportManager", "call ImportManager.SetTitle \"Barcelona\"", Submit };
            var args = new[] { "0", mKey, Pub, Cache, "0", "en-US", "1.0", "40.0", "5" };

            // The window closes by itself after a successful import.
            ImporterRun.Run(args, actions, null);

            var saved = File.ReadAllText(Path.Combine(Pub, "EarthGeodata Import Settings", "EarthElevationImportData.json"));
            Assert.Contains("\"mapStyle\": \"outdoors-v11\"", saved);
            Assert.Equal(1, Registry.GetValue("ImportSubmitted"));
            Assert.Equal("2.170000000000000", Registry.GetValue("DocGeoLng"));
            Assert.True(File.Exists(Path.Combine(Pub, "Earth Images", (string)Registry.GetValue("MapImageName"))));

            // With the server down the page is told, and nothing is saved.
            string root = ImporterRun.NewFolder();
            TileServer.PointImporterAt("http://127.0.0.1:9");
            var output = ImporterRun.Run(new[] { "0", mKey + "Down", Path.Combine(root, "pub"), Path.Combine(root, "cache"), "0", "en-US" }, actions,
                line => line.Contains("ImportManager.SubmitImport"));
            TileServer.PointImporterAt(mServer.Url);
            Assert.Contains("script: onFailedImport();", output);
            Assert.False(File.Exists(Path.Combine(root, "pub", "EarthGeodata Import Settings", "EarthElevationImportData.json")));
        }

        [Fact]
        public void MapImageIsMergedAndCroppedToTheArea()
        {
            SetupSilent();
            string name = EeStaticTiles.GetMapImage(Area, "token", "streets-v11");

            // Six tiles wide at zoom 18 is more than 16 tiles, so zoom 17 is used.
            int zoom = 17;
            double left = EeGeoMath.GetTileXAtZoom(Area.sw.lng, zoom), right = EeGeoMath.GetTileXAtZoom(Area.ne.lng, zoom);
            double top = EeGeoMath.GetTileYAtZoom(Area.ne.lat, zoom), bottom = EeGeoMath.GetTileYAtZoom(Area.sw.lat, zoom);
            using (var image = Image.FromFile(Path.Combine(Pub, "Earth Images", name)))
            {
                Assert.InRange(image.Width, (right - left) * 512 - 2, (right - left) * 512 + 2);
                Assert.InRange(image.Height, (bottom - top) * 512 - 2, (bottom - top) * 512 + 2);
            }
            Assert.Equal(new[] { "17" }, Directory.GetDirectories(EeEnvironment.MapboxStaticTilesDir).Select(Path.GetFileName));
        }

        [Fact]
        public void MapImageLowersZoomUntilTheTilesComeThenGivesUp()
        {
            SetupSilent();
            // Without a token every tile is refused: each zoom from 17 down to 12 is tried, then no image.
            Assert.Equal("", EeStaticTiles.GetMapImage(Area, "", "streets-v11"));
            var tried = Directory.GetDirectories(EeEnvironment.MapboxStaticTilesDir).Select(d => int.Parse(Path.GetFileName(d))).OrderBy(z => z);
            Assert.Equal(Enumerable.Range(12, 6), tried);
            Assert.Empty(Files(EeEnvironment.EarthImagesDir));
        }

        [Fact]
        public void VectorTilesBecomeDorvilinTilesAndTheirRangeIsRecorded()
        {
            SetupSilent();
            var coverage = new HashSet<Point>();
            Assert.True(EeVectorTiles.GetTiles(Area, "token", ref coverage));

            int left = (int)EeGeoMath.GetTileXAtZoom(Area.sw.lng, 16), top = (int)EeGeoMath.GetTileYAtZoom(Area.ne.lat, 16);
            Assert.Equal(left, Registry.GetValue("VTileLeft"));
            Assert.Equal(top, Registry.GetValue("VTileTop"));
            // Coverage holds only tiles outside the area.
            Assert.DoesNotContain(new Point(left, top), coverage);

            // The Dorvilin tile holds the source tile's buildings, less the building parts.
            byte[] source = File.ReadAllBytes(Path.Combine(EeEnvironment.MapboxVectorTDir, "16", left.ToString(), top + "v8"));
            var layer = new Mapbox.VectorTile.VectorTile(source).GetLayer("building");
            int buildings = Enumerable.Range(0, layer.FeatureCount())
                .Count(i => !Equals(layer.GetFeature(i).GetProperties().TryGetValue("type", out var t) ? t : null, "building:part"));

            using (var tile = new BinaryReader(File.OpenRead(new EeDorvilinVectorTile(16, left, top).DorvilinTilePath)))
            {
                Assert.Equal(EeDorvilinVectorTile.CurrentVersion, tile.ReadInt32());
                Assert.Equal(2, tile.ReadInt32()); // layers
                Assert.Equal(0, tile.ReadInt32()); // buildings first
                Assert.Equal(buildings, tile.ReadInt32());
                Assert.Equal(layer.GetFeature(0).Id, tile.ReadUInt64());
            }

            // A tile that does not unpack leaves no file to be taken as cached later.
            string site = ImporterRun.NewFolder(), sent = Path.Combine(site, "v4", "mapbox.mapbox-streets-v8", "16", "7");
            Directory.CreateDirectory(sent);
            File.WriteAllText(Path.Combine(sent, "9.mvt"), "not gzip");
            Properties.Settings.Default["MapApiBaseUrl"] = new Uri(site).AbsoluteUri;
            Assert.False(new EeTilesDownloader("token").DownloadTiles(new HashSet<Point> { new Point(7, 9) }, 16, TileType.VectorStreets));
            Assert.Empty(Files(Path.Combine(EeEnvironment.MapboxVectorTDir, "16", "7")));
        }

        [Fact]
        public void TerrainTilesCoverTheAreaAndTheExtraTiles()
        {
            SetupSilent();
            var extra = new HashSet<Point> { new Point(16000, 12000) };
            Assert.True(EeTerrainRgbTiles.GetTiles(Area, "token", extra));

            string dir = Path.Combine(EeEnvironment.TerrainRGBDir, "15");
            int x = (int)EeGeoMath.GetTileXAtZoom(Area.sw.lng, 15), y = (int)EeGeoMath.GetTileYAtZoom(Area.ne.lat, 15);
            Assert.True(File.Exists(Path.Combine(dir, x.ToString(), y + ".pngraw.png")));
            Assert.True(File.Exists(Path.Combine(dir, "16000", "12000.pngraw.png")));
        }

        [Fact]
        public void SettingsAreReadBackForAGeolocatedDocument()
        {
            Assert.True(EeEnvironment.Setup(new[] { "0", mKey, Pub, Cache, "0", "en-US", "2.1", "41.3", "12" }));
            new EeImportSettings { mapStyle = "outdoors-v11", targetAreaBounds = Area, samplesDistance = 42, createRoads = true }.SaveToFile();

            string json = new EeImportManager(null).GetImportSettingsJSON();

            Assert.Contains("\"mapStyle\":\"outdoors-v11\"", json);
            Assert.Contains("\"samplesDistance\":42.0", json);
            Assert.Contains("\"createRoads\":true", json);
            Assert.Contains("\"sw\":{\"lng\":2.1664", json);
            // The document's own location comes from the command line, not from the file.
            Assert.Contains("\"docGeolocation\":{\"lng\":2.1,\"lat\":41.3,\"alt\":12.0}", json);

            // Not geolocated: the file is not read.
            Assert.True(EeEnvironment.Setup(new[] { "0", mKey, Pub, Cache, "0", "en-US" }));
            Assert.Contains("\"mapStyle\":\"satellite-v9\"", new EeImportManager(null).GetImportSettingsJSON());
        }

        [Fact]
        public void TilesMapWrapsOverTheDateline()
        {
            var downloader = new EeTilesDownloader("token");
            int zoom = 2;
            var map = downloader.GetTilesMap(ref zoom, new LngLatBounds
            {
                sw = new Coordinates2D { lng = 100, lat = -10 },
                ne = new Coordinates2D { lng = -100, lat = 10 }
            });

            Assert.Equal(2, map.GetLength(0));
            Assert.Equal(2, map.GetLength(1));
            Assert.Equal(new[] { 3, 0 }, new[] { map[0, 0].X, map[1, 0].X });
            Assert.Equal(new[] { 1, 2 }, new[] { map[0, 0].Y, map[0, 1].Y });

            // Limited to 16 tiles, an area of 6 x 4 tiles at zoom 18 is mapped at zoom 17.
            zoom = 18;
            var limited = downloader.GetTilesMap(ref zoom, Area, true, 16);
            Assert.Equal(17, zoom);
            Assert.True(limited.Length <= 16);

            int none = 0;
            Assert.Empty(downloader.GetTilesMap(ref none, Area));
        }
    }
}
