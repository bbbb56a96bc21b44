/*
 * Checks how EeCommandLineArgs parses silent (mode 1) and interactive (mode 0) argument lists, and
 * which lists set Faulted. Also checks that EeEnvironment.Setup creates the publication and cache
 * folder trees and returns false on too few arguments. The assembly attribute runs the tests one
 * at a time, since Setup changes the static EeEnvironment.Mode.
 */
using System.IO;
using System.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EarthGeodataImporter.Tests
{
    public class StartTests
    {
        /// <summary>
        /// Nineteen fixed silent-mode values: mode 1 at index 4, longitude 2.17 and latitude 41.38,
        /// the widths and heights 100, 150, 200 and 50, then the flags, map style 3 and precision
        /// 30. Any geolocation values are appended after them.
        /// </summary>
        static string[] SilentArgs(string pub, string cache, params string[] geolocation) =>
            new[] { "0", "Software\\EeTest", pub, cache, "1", "token", "2.17", "41.38", "100", "150", "200", "50", "1", "0", "1", "0", "3", "1", "30" }
            .Concat(geolocation).ToArray();

        [Fact]
        public void SilentModeArgumentsAreParsed()
        {
            var args = new EeCommandLineArgs(SilentArgs("p", "c"));

            Assert.False(args.Faulted);
            Assert.Equal(1, args.Mode);
            Assert.Equal(2.17, args.Longitude);
            Assert.Equal(41.38, args.Latitude);
            Assert.Equal(new[] { 100, 150, 200, 50 }, new[] { args.LeftWidth, args.RightWidth, args.TopHeight, args.BottomHeight });
            Assert.True(args.CreateMesh && args.CreateBuildings);
            Assert.False(args.CreateTerrain || args.CreateRoads);
            Assert.Equal(3, args.MapStyle);
            Assert.Equal(30, args.Precision);
            Assert.False(args.IsDocGeolocated);

            // Three trailing values turn on document geolocation, with the third read as the
            // altitude, 12 here.
            var geolocated = new EeCommandLineArgs(SilentArgs("p", "c", "1.5", "40.25", "12"));
            Assert.True(geolocated.IsDocGeolocated);
            Assert.Equal(12, geolocated.DocGeolocation.alt);
        }

        [Fact]
        public void InteractiveModeReadsLanguageAndGeolocation()
        {
            // Mode 0 takes the language as its sixth argument, and optional geolocation follows
            // it. In the geolocated case the second value, 41.5, is the latitude.
            var plain = new EeCommandLineArgs(new[] { "0", "k", "p", "c", "0", "es-ES" });
            Assert.False(plain.Faulted);
            Assert.False(plain.IsDocGeolocated);
            Assert.Equal("es-ES", plain.Language);

            var geolocated = new EeCommandLineArgs(new[] { "0", "k", "p", "c", "0", "en-US", "2.5", "41.5", "100" });
            Assert.True(geolocated.IsDocGeolocated);
            Assert.Equal(41.5, geolocated.DocGeolocation.lat);
        }

        [Fact]
        public void MissingOrBadArgumentsFault()
        {
            // Four arguments stop before the mode, so parsing faults.
            Assert.True(new EeCommandLineArgs(new[] { "0", "k", "p", "c" }).Faulted);
            // Mode 0 without its language.
            Assert.True(new EeCommandLineArgs(new[] { "0", "k", "p", "c", "0" }).Faulted);
            // The longitude 2.17 is replaced by the word "east"; a number that fails to parse must
            // fault.
            Assert.True(new EeCommandLineArgs(SilentArgs("p", "c").Select(a => a == "2.17" ? "east" : a).ToArray()).Faulted);
        }

        [Fact]
        public void SetupCreatesTheWorkingFolders()
        {
            string root = ImporterRun.NewFolder();
            string pub = Path.Combine(root, "pub"), cache = Path.Combine(root, "cache");

            // A complete interactive list: Setup returns true, sets the Normal mode and builds
            // both folder trees. The read/write probe file must not be left in the cache.
            Assert.True(EeEnvironment.Setup(new[] { "0", "k", pub, cache, "0", "en-US" }));

            Assert.Equal(ImportMode.Normal, EeEnvironment.Mode);
            Assert.True(Directory.Exists(Path.Combine(pub, "Earth Images")));
            Assert.True(Directory.Exists(Path.Combine(pub, "EarthGeodata Import Settings")));
            Assert.True(Directory.Exists(Path.Combine(cache, "Earth Geodata", "Elevation Data", "Mapbox", "TerrainRGB")));
            Assert.True(Directory.Exists(Path.Combine(cache, "Earth Geodata", "Vector Tiles", "Dorvilin")));
            Assert.False(File.Exists(Path.Combine(cache, "ReadWritePermissionTestFile.txt")));

            // Three arguments are too few, and Setup reports it by returning false.
            Assert.False(EeEnvironment.Setup(new[] { "0", "k", pub }));
        }
    }
}
