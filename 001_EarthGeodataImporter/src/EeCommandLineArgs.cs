/*
 * Turns the raw argument array into typed properties using a fixed positional layout. Five shared
 * values come first (owner window handle, registry key, publics folder, cache folder, mode),
 * followed by a mode-specific tail. Any missing or unparsable value is caught inside the
 * constructor, logged and reported through Faulted instead of thrown, so callers must test Faulted
 * before reading the other properties. In both modes the document geolocation is optional and is
 * recognised only by an exact argument count.
 */
using System;
using System.Globalization;

namespace EarthGeodataImporter
{
    class EeCommandLineArgs
    {
        /// <summary>
        /// Set when fewer than five arguments arrive or any parse throws; properties assigned
        /// before the failure keep their values.
        /// </summary>
        public bool Faulted { get; private set; }
        public IntPtr OwnerWindowHandle { get; private set; }
        public string RegistryKey { get; private set; }
        public string PublicsFolder { get; private set; }
        public string CacheFolder { get; private set; }
        public int Mode { get; private set; }

        #region Mode 0 args
        public bool IsDocGeolocated { get; private set; }
        public Coordinates3D DocGeolocation { get; private set; }
        public string Language { get; private set; }
        #endregion

        #region Mode 1 args
        public string MapApiKey { get; private set; }
        public double Longitude { get; private set; }
        public double Latitude { get; private set; }

        public int LeftWidth { get; private set; }
        public int RightWidth { get; private set; }
        public int TopHeight { get; private set; }
        public int BottomHeight { get; private set; }

        public bool CreateMesh { get; private set; }
        public bool CreateTerrain { get; private set; }
        public bool CreateBuildings { get; private set; }
        public bool CreateRoads { get; private set; }

        public int MapStyle { get; private set; }
        public int ElevationSource { get; private set; }

        public int Precision { get; private set; }
        #endregion

        public EeCommandLineArgs(string[] args)
        {
            Faulted = false;
            // Only the five shared positions are counted here; a mode tail that is too short
            // surfaces as an IndexOutOfRangeException in the catch below and also sets Faulted.
            if (args.Length < 5)
            {
                Faulted = true;
                EeLogger.Log("CommandLineArgs Missing arguments");
                return;
            }

            try
            {
                OwnerWindowHandle = new IntPtr(int.Parse(args[0]));
                RegistryKey = args[1];
                PublicsFolder = args[2];
                CacheFolder = args[3];
                // A mode other than 0 or 1 reads nothing further and leaves the instance
                // unfaulted.
                Mode = int.Parse(args[4]);

                if (Mode == 0)
                {
                    // Mode 0 layout is the language at 5 and longitude, latitude, altitude at 6 to
                    // 8; only exactly nine arguments count as geolocated, so seven or eight are
                    // accepted and the extras ignored.
                    IsDocGeolocated = (args.Length == 9);
                    if (IsDocGeolocated)
                        ParseDocGeolocation(args[6], args[7], args[8]);

                    Language = args[5];
                }
                else if (Mode == 1)
                {
                    // Mode 1 needs positions 5 to 18, so at least 19 arguments; exactly 22 adds
                    // the document geolocation at 19 to 21.
                    IsDocGeolocated = (args.Length == 22);
                    if (IsDocGeolocated)
                        ParseDocGeolocation(args[19], args[20], args[21]);

                    MapApiKey = args[5];
                    // The invariant culture makes "41.3911" parse the same whatever the machine's
                    // decimal separator is.
                    Longitude = double.Parse(args[6], CultureInfo.InvariantCulture);
                    Latitude = double.Parse(args[7], CultureInfo.InvariantCulture);

                    LeftWidth = int.Parse(args[8]);
                    RightWidth = int.Parse(args[9]);
                    TopHeight = int.Parse(args[10]);
                    BottomHeight = int.Parse(args[11]);

                    // Flags arrive as integers: "0" gives false and any other number, such as "1"
                    // or "2", gives true.
                    CreateMesh = Convert.ToBoolean(int.Parse(args[12]));
                    CreateTerrain = Convert.ToBoolean(int.Parse(args[13]));
                    CreateBuildings = Convert.ToBoolean(int.Parse(args[14]));
                    CreateRoads = Convert.ToBoolean(int.Parse(args[15]));

                    MapStyle = int.Parse(args[16]);
                    ElevationSource = int.Parse(args[17]);
                    Precision = int.Parse(args[18]);
                }
            }
            catch (Exception ex)
            {
                Faulted = true;
                EeLogger.Log("CommandLineArgs parsing error: " + ex.Message + "\nStack trace:\n" + ex.StackTrace);
                return;
            }
        }

        /// <summary>
        /// Takes longitude, latitude, altitude in that order; a parse failure propagates to the
        /// constructor's catch.
        /// </summary>
        private void ParseDocGeolocation(string longitude, string latitude, string altitude)
        {
            double docGeoLng = double.Parse(longitude, CultureInfo.InvariantCulture);
            double docGeoLat = double.Parse(latitude, CultureInfo.InvariantCulture);
            double docGeoAlt = double.Parse(altitude, CultureInfo.InvariantCulture);
            DocGeolocation = new Coordinates3D { lng = docGeoLng, lat = docGeoLat, alt = docGeoAlt, };
        }
    }
}
