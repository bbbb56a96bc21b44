/*
 * Bridges the web page and the import work. The page asks for the current settings as JSON, sets
 * the window title and finally submits its chosen area and options. A submission is merged into
 * the held settings and fetched as imagery, vector and elevation tiles, then saved to file and
 * registry before the window closes. Form access goes through BeginInvoke, and failures are
 * reported back to the page by running onFailedImport().
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CefSharp;

using Newtonsoft.Json;

namespace EarthGeodataImporter
{
    class EeImportManager
    {
        readonly CefSharp.WinForms.ChromiumWebBrowser mBrowserInstance;
        /// <summary>
        /// The single settings object for the session: seeded from the command line, optionally
        /// from the saved file, then overwritten field by field on each submission.
        /// </summary>
        readonly EeImportSettings mSettings;

        //Delegate methods for dealing with GUI
        private readonly Action<string> SetFormText; //Main form's text
        private readonly Action CloseForm; //Main form's close method

        public EeImportManager(CefSharp.WinForms.ChromiumWebBrowser browser)
        {
            mBrowserInstance = browser;
            mSettings = new EeImportSettings();
            mSettings.language = EeEnvironment.CmdLineArgs.Language;
            mSettings.isDocGeolocated = EeEnvironment.CmdLineArgs.IsDocGeolocated;
            
            // Saved settings are restored only for a geolocated document; otherwise the page
            // starts from the class defaults. LoadFromFile does not copy docGeolocation, so the
            // command-line value set just above survives.
            if (mSettings.isDocGeolocated)
            {
                mSettings.docGeolocation = EeEnvironment.CmdLineArgs.DocGeolocation;
                mSettings.LoadFromFile();
            }

            SetFormText = (string title) =>
            {
                mBrowserInstance.FindForm().Text = title;
            };

            CloseForm = () =>
            {
                mBrowserInstance.FindForm().Close();
            };
        }

        public string GetImportSettingsJSON() //Returns settings JSON requested by JS side
        {
            return JsonConvert.SerializeObject(mSettings);
        }

        public void SetTitle(string title)
        {
            mBrowserInstance.FindForm().BeginInvoke(SetFormText, title); //Need InvokeRequired fallback -> BeginInvoke for GUI access
        }

        /// <summary>
        /// Receives the very important elevation sampling data and map data to proceed with importing tasks
        /// </summary>
        /// <param name="settingsJson"></param>
        public void SubmitImport(string settingsJson)
        {
            // A null result, from malformed JSON or a literal null, returns before any change is
            // made to mSettings.
            EeImportSettings responseSettings = EeImportSettings.Deserialize(settingsJson);
            if (responseSettings == null)
            {
                mBrowserInstance.ExecuteScriptAsync("onFailedImport();");
                return;
            }

            #region Import Settings from JS
            // Only page-controlled fields are copied, so mapboxToken, language and isDocGeolocated
            // keep their current values.
            mSettings.mapStyle              = responseSettings.mapStyle;
            mSettings.zoom                  = responseSettings.zoom;

            mSettings.targetAreaBounds      = responseSettings.targetAreaBounds;
            mSettings.targetAreaCenter      = responseSettings.targetAreaCenter;
            mSettings.targetAreaExtension   = responseSettings.targetAreaExtension;

            mSettings.createMesh            = responseSettings.createMesh;
            mSettings.createTerrain         = responseSettings.createTerrain;
            mSettings.createBuildings       = responseSettings.createBuildings;
            mSettings.createRoads           = responseSettings.createRoads;

            mSettings.overrideDocGeolocation = responseSettings.overrideDocGeolocation;
            // With the override on, the document moves to the area center at altitude 0, replacing
            // the command-line geolocation, and WriteInRegistry records the new value.
            if (mSettings.overrideDocGeolocation)
            {
                mSettings.docGeolocation.lng = mSettings.targetAreaCenter.lng;
                mSettings.docGeolocation.lat = mSettings.targetAreaCenter.lat;
                mSettings.docGeolocation.alt = 0;
            }

            mSettings.samplesDistance       = responseSettings.samplesDistance;
            mSettings.samples               = responseSettings.samples;
            mSettings.elevationSource       = responseSettings.elevationSource;
            #endregion

            if (ImportGeodata())
            {
                EeLogger.Log("Import successful", EeLogger.MessageType.Info);
                // Saving comes before the close is queued, so the file and registry already hold
                // this submission when the form goes away.
                mSettings.SaveToFile();
                mSettings.WriteInRegistry();

                mBrowserInstance.FindForm().BeginInvoke(CloseForm);
            }
            else
                mBrowserInstance.ExecuteScriptAsync("onFailedImport();");
        }

        /// <summary>
        /// Each data kind is fetched only when requested. terrainRGBRes starts true, so with a
        /// non-Mapbox elevation source the method reports success regardless of the other two
        /// results; otherwise any single success is enough.
        /// </summary>
        private bool ImportGeodata()
        {
            #region Get tiles
            bool imgRes = false, vtzRes = false, terrainRGBRes = true;
            
            if (mSettings.createMesh) //3D meshes
            {
                mSettings.mapImageName = EeStaticTiles.GetMapImage(mSettings.targetAreaBounds, mSettings.mapboxToken, mSettings.mapStyle);
                imgRes = !String.IsNullOrEmpty(mSettings.mapImageName);
            }
            
            // Filled through ref by EeVectorTiles.GetTiles and reused below as the seed for
            // elevation tiles. One zoom level down, each index is integer-divided by 2, so (33001,
            // 24001) becomes (16500, 12000) and neighbouring tiles merge into one set entry.
            HashSet<Point> vTileSet = new HashSet<Point>();
            if (mSettings.createBuildings || mSettings.createRoads) //Buildings & roads
            {
                vtzRes = EeVectorTiles.GetTiles(mSettings.targetAreaBounds, mSettings.mapboxToken, ref vTileSet);
            }
            
            if (mSettings.elevationSource == ElevationSource.Mapbox) //Elevation
            {
                // Beside the area's own tiles, terrain tiles are requested for the zoom-16 vector
                // tile set; with no buildings or roads requested that set is empty.
                HashSet<Point> z15Tiles = EeGeoMath.GetTilesAtDifferentZoom(vTileSet, EeVectorTiles.Zoom, EeTerrainRgbTiles.Zoom); //Hardcoded up to 15 due to static image source restrictions
                terrainRGBRes = EeTerrainRgbTiles.GetTiles(mSettings.targetAreaBounds, mSettings.mapboxToken, z15Tiles);
            }
            #endregion

            if (imgRes || vtzRes || terrainRGBRes)
                return true;
            else
            {
                EeLogger.Log("Import Geodata failed!");
                return false;
            }
        }
    }
}
