/*
 * Defines the settings record that passes between the page, the saved JSON file and the registry.
 * Newtonsoft.Json serializes the public fields. Field initializers serve as defaults for anything
 * missing from the JSON, because the parameterless constructor runs before the fields are filled.
 * LoadFromFile and SubmitImport each copy only a subset of fields, so which values survive depends
 * on the path taken.
 */
using System;
using System.IO;
using Newtonsoft.Json;
using Microsoft.Win32;

namespace EarthGeodataImporter
{
    /// <summary>
    /// A plain two-field pair that serializes as x and y; it is used for the sample counts and the
    /// area extension.
    /// </summary>
    public struct Vector2D<T>
    {
        public T x, y;

        public Vector2D(T x, T y)
        {
            this.x = x;
            this.y = y;
        }
    }

    class EeImportSettings
    {
        //ONLY from CPP
        public string mapboxToken = "YOUR_MAPBOX_ACCESS_TOKEN";
        public LngLatBounds targetAreaBounds;
        public Vector2D<double> targetAreaExtension;
        public bool createTerrain, createRoads;
        public bool isDocGeolocated;
        public Coordinates3D docGeolocation;
        public bool overrideDocGeolocation;
        public Vector2D<int> samples;
        public ElevationSource elevationSource;


        //ONLY from CS
        public string language          = "en-US";
        public string mapStyle          = "satellite-v9";
        public double zoom              = 13;
        public Coordinates2D targetAreaCenter  = new Coordinates2D { lng = 2.1828, lat = 41.3911 };
        public bool createMesh          = true; //Determines whether to include map imagery or not
        public bool createBuildings     = true;
        public string mapImageName      = "";
        public float samplesDistance    = 20;

        public EeImportSettings()
        {
        }

        #region Persistent data
        public bool LoadFromFile()
        {
            // Returns false and leaves every field untouched when the file is missing, cannot be
            // read or parsed, or deserializes to null.
            if (!File.Exists(EeEnvironment.ImportSettingsFilePath))
                return false;

            EeImportSettings settings = null;

            //Read settings file
            try
            {
                using (StreamReader file = File.OpenText(EeEnvironment.ImportSettingsFilePath))
                {
                    var serializer = new JsonSerializer();
                    settings = (EeImportSettings)serializer.Deserialize(file, typeof(EeImportSettings));
                }
            }
            catch (Exception ex)
            {
                EeLogger.Log(ex.Message);
            }
            
            //Place loaded settings
            if (settings != null)
            {
                // The copied subset excludes mapboxToken, language, docGeolocation,
                // isDocGeolocated, overrideDocGeolocation, targetAreaExtension and mapImageName,
                // which keep whatever the caller already set.
                this.mapStyle           = settings.mapStyle;
                this.zoom               = settings.zoom;
                this.targetAreaBounds   = settings.targetAreaBounds;
                this.targetAreaCenter   = settings.targetAreaCenter;
                
                this.createMesh         = settings.createMesh;
                this.createTerrain      = settings.createTerrain;
                this.createBuildings    = settings.createBuildings;
                this.createRoads        = settings.createRoads;

                this.samplesDistance    = settings.samplesDistance;
                this.samples            = settings.samples;
                this.elevationSource    = settings.elevationSource;
                
                return true;
            }

            return false;
        }

        public void SaveToFile()
        {
            try
            {
                // Writes every public field, indented, over the previous file; a failure is logged
                // and swallowed, so the caller carries on as if saving worked.
                string serializedObject = JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
                File.WriteAllText(EeEnvironment.ImportSettingsFilePath, serializedObject);
            }
            catch (Exception ex)
            {
                EeLogger.Log(ex.Message);
            }
        }

        public void WriteInRegistry() //Mode 0 only
        {
            // Values go under the key path received on the command line. ImportSubmitted is
            // written first, then area, geolocation, flags, image name, sample counts, and the
            // elevation source as its integer value.
            EeRegistryFiler registry = new EeRegistryFiler(EeEnvironment.CmdLineArgs.RegistryKey);
            registry.Write("ImportSubmitted", true);

            registry.Write("MapCenterLat", targetAreaCenter.lat);
            registry.Write("MapCenterLng", targetAreaCenter.lng);
            registry.Write("MapExtensionX", targetAreaExtension.x);
            registry.Write("MapExtensionY", targetAreaExtension.y);
            
            registry.Write("DocGeoLng", docGeolocation.lng);
            registry.Write("DocGeoLat", docGeolocation.lat);
            registry.Write("OverrideDocGeolocation", overrideDocGeolocation);
            
            registry.Write("CreateTerrain", createTerrain);
            registry.Write("CreateMesh", createMesh);
            registry.Write("CreateBuildings", createBuildings);
            registry.Write("CreateRoads", createRoads);
            registry.Write("MapImageName", mapImageName);
            
            registry.Write("SamplesX", samples.x);
            registry.Write("SamplesY", samples.y);

            registry.Write("ElevationSource", (int)elevationSource);
        } 

        /// <summary>
        /// Returns null instead of throwing on malformed input, and SubmitImport treats null as a
        /// rejected submission.
        /// </summary>
        public static EeImportSettings Deserialize(string serializedData)
        {
            EeImportSettings settings = null;
            try
            {
                settings = JsonConvert.DeserializeObject<EeImportSettings>(serializedData);
            }
            catch (Exception ex)
            {
                EeLogger.Log(ex.Message);
            }

            return settings;
        }

        #endregion
    }
}
