/*
 * Holds process-wide state that Setup builds once: the parsed arguments, the import mode, and a
 * fixed folder tree under the publics and cache folders, which the rest of the program reads as
 * plain static paths. Setup returns false when the arguments are faulted or when a folder cannot
 * be created or written to. On faulted arguments it returns before any path is assigned.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace EarthGeodataImporter
{
    static class EeEnvironment
    {
        public static EeCommandLineArgs CmdLineArgs { get; private set; }
        public static ImportMode Mode { get; private set; }
        public static string PublicsMainDir { get; private set; }
        public static string CacheMainDir { get; private set; }
        public static string EarthImagesDir { get; private set; }
        public static string GeodataDir { get; private set; }
        public static string EarthImageryTilesDir { get; private set; }
        public static string ElevationDataDir { get; private set; }
        public static string VectorTilesDir { get; private set; }
        public static string MapboxStaticTilesDir { get; private set; }
        public static string MapboxElevationDir { get; private set; }
        public static string TerrainRGBDir { get; private set; }
        public static string JaxaElevatonDir { get; private set; }
        public static string DorvilinVectorTDir { get; private set; }
        public static string MapboxVectorTDir { get; private set; }

        public static string LogFilePath { get; private set; }
        public static string ImportSettingsDir { get; private set; }
        public static string ImportSettingsFilePath { get; private set; }

        public static bool Setup(string[] args)
        {
            // Parsing can log before LogFilePath is assigned below. In that case the logger,
            // created on first use, finds a null path, switches to its alternative file and keeps
            // using it unless SetLogFilePath is called.
            CmdLineArgs = new EeCommandLineArgs(args);
            if (CmdLineArgs.Faulted) //Initial error checkup
                return false;
            
            // The integer is cast without a range check, so a value matching no ImportMode member
            // still gets through here.
            Mode = (ImportMode)CmdLineArgs.Mode;

            PublicsMainDir = CmdLineArgs.PublicsFolder;
            CacheMainDir = CmdLineArgs.CacheFolder;
            
            // The publics folder holds "Earth Images" and "EarthGeodata Import Settings" (log and
            // JSON settings). The cache folder holds "Earth Geodata" with imagery (Mapbox),
            // elevation (Mapbox/TerrainRGB, Jaxa) and vector tile (Dorvilin, Mapbox) subfolders.
            EarthImagesDir = Path.Combine(PublicsMainDir, "Earth Images");
            ImportSettingsDir = Path.Combine(PublicsMainDir, "EarthGeodata Import Settings");
            GeodataDir = Path.Combine(CacheMainDir, "Earth Geodata");
            EarthImageryTilesDir = Path.Combine(GeodataDir, "Earth Imagery Tiles");
            ElevationDataDir = Path.Combine(GeodataDir, "Elevation Data");
            VectorTilesDir = Path.Combine(GeodataDir, "Vector Tiles");
            MapboxStaticTilesDir = Path.Combine(EarthImageryTilesDir, "Mapbox");
            MapboxElevationDir = Path.Combine(ElevationDataDir, "Mapbox");
            TerrainRGBDir = Path.Combine(MapboxElevationDir, "TerrainRGB");
            JaxaElevatonDir = Path.Combine(ElevationDataDir, "Jaxa");
            DorvilinVectorTDir = Path.Combine(VectorTilesDir, "Dorvilin");
            MapboxVectorTDir = Path.Combine(VectorTilesDir, "Mapbox");

            LogFilePath = Path.Combine(ImportSettingsDir, "debugCS.log");
            ImportSettingsFilePath = Path.Combine(ImportSettingsDir, "EarthElevationImportData.json");

            return CreateWorkingDirectories();
        }

        /// <summary>
        /// CreateDirectory also makes missing parents and does nothing for folders that already
        /// exist, so repeated runs succeed.
        /// </summary>
        private static bool CreateWorkingDirectories()
        {
            try
            {
                Directory.CreateDirectory(PublicsMainDir);
                Directory.CreateDirectory(CacheMainDir);

                Directory.CreateDirectory(EarthImagesDir);
                Directory.CreateDirectory(ImportSettingsDir);

                Directory.CreateDirectory(GeodataDir);
                Directory.CreateDirectory(EarthImageryTilesDir);
                Directory.CreateDirectory(ElevationDataDir);
                Directory.CreateDirectory(VectorTilesDir);

                Directory.CreateDirectory(MapboxStaticTilesDir);
                Directory.CreateDirectory(MapboxElevationDir);
                Directory.CreateDirectory(TerrainRGBDir);

                Directory.CreateDirectory(JaxaElevatonDir);

                Directory.CreateDirectory(DorvilinVectorTDir);
                Directory.CreateDirectory(MapboxVectorTDir);

                //Test writing permissions
                string fileName = CacheMainDir + "\\ReadWritePermissionTestFile.txt";
                using (FileStream fs = File.Create(fileName)) { }
                File.Delete(fileName);
                
                return true;
            }
            catch(Exception ex)
            {
                EeLogger.Log("Failed to create working directories: " + ex.Message);
                return false;
            }
        }
    }
}
