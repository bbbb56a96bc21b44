/*
 * Runs an import with no UI: the constructor turns the command-line arguments into an
 * EeImportSettings, and Import fetches the map image, vector tiles and terrain tiles, then saves
 * the settings to file and registry only when ImportGeodata reports success. Vector tiles are
 * fetched before terrain because the vector step fills the set of extra tiles that the terrain
 * step also downloads.
 */
using System.Drawing;

namespace EarthGeodataImporter
{
    internal class EeSilentImporter
    {
        private readonly EeImportSettings mSettings;

        public EeSilentImporter()
        {
            var args = EeEnvironment.CmdLineArgs;
            
            mSettings = new EeImportSettings
            {
                mapboxToken = args.MapApiKey,
                mapStyle = GetMapStyle(args.MapStyle)
            };

            var t = new Coordinates2D { lng = args.Longitude, lat = args.Latitude };
            // The area is built around the target point: sw is offset by the negated left and
            // bottom distances, ne by the right and top distances.
            var sw = EeGeoMath.GetCoordinatesFromOffset(t, -args.LeftWidth, -args.BottomHeight);
            var ne = EeGeoMath.GetCoordinatesFromOffset(t, args.RightWidth, args.TopHeight);
            mSettings.targetAreaBounds = new LngLatBounds { sw = sw, ne = ne };

            // The center is the midpoint of the corners, so it differs from the target point
            // whenever the left and right, or top and bottom, distances differ.
            double centerLat = (ne.lat + sw.lat) / 2.0;
            double centerLng = (ne.lng + sw.lng) / 2.0;
            mSettings.targetAreaCenter = new Coordinates2D { lng = centerLng, lat = centerLat };
            mSettings.targetAreaExtension = new Vector2D<double> { x = args.LeftWidth + args.RightWidth, y = args.TopHeight + args.BottomHeight };

            mSettings.createMesh = args.CreateMesh;
            mSettings.createTerrain = args.CreateTerrain;
            mSettings.createBuildings = args.CreateBuildings;
            mSettings.createRoads = args.CreateRoads;

            // The document's geolocation is replaced by the target point at altitude 0 only when
            // the arguments say the document is not geolocated yet.
            mSettings.overrideDocGeolocation = !args.IsDocGeolocated;
            if (mSettings.overrideDocGeolocation)
            {
                mSettings.docGeolocation = new Coordinates3D { lng = args.Longitude, lat = args.Latitude, alt = 0.0 };
            }

            mSettings.samplesDistance = args.Precision;
            double sampX = mSettings.targetAreaExtension.x / args.Precision;
            double sampY = mSettings.targetAreaExtension.y / args.Precision;
            // Samples count grid points including both ends: an extent of 1000 at precision 30
            // gives floor(33.33) + 1 = 34.
            mSettings.samples.x = (int) System.Math.Floor(sampX) + 1;
            mSettings.samples.y = (int) System.Math.Floor(sampY) + 1;

            mSettings.elevationSource = (ElevationSource)args.ElevationSource;
        }

        private string GetMapStyle(int mapStyleNum)
        {
            string mapStyle;
            // Numbers outside 1 to 4 fall back to the same satellite style as EARTH.
            switch (mapStyleNum)
            {
                case 1: // STREETS
                    mapStyle = "streets-v11";
                    break;
                case 2: // OUTDOORS
                    mapStyle = "outdoors-v11";
                    break;
                case 3: // SATELLITE
                    mapStyle = "satellite-v9";
                    break;
                case 4: // SATELLITE_STREETS
                    mapStyle = "satellite-streets-v11";
                    break;
                default: // EARTH
                    mapStyle = "satellite-v9";
                    break;
            }

            return mapStyle;
        }

        public void Import()
        {
            if (ImportGeodata())
            {
                EeLogger.Log("Silent Import successful", EeLogger.MessageType.Info);

                mSettings.SaveToFile();
                mSettings.WriteInRegistry();
            }
        }

        private bool ImportGeodata()
        {
            // terrainSuccess starts true so the result is not failed when elevation comes from a
            // non-Mapbox source.
            bool imageSuccess = false, vectorTilesSuccess = false, terrainSuccess = true;

            if (mSettings.createMesh)
            {
                mSettings.mapImageName = EeStaticTiles.GetMapImage(mSettings.targetAreaBounds,
                    mSettings.mapboxToken, mSettings.mapStyle);
                imageSuccess = !string.IsNullOrEmpty(mSettings.mapImageName);
            }

            // Stays empty unless buildings or roads are requested; otherwise the vector step fills
            // it with coverage tiles lying outside the vector tile grid.
            var extraTiles = new System.Collections.Generic.HashSet<Point>();
            if (mSettings.createBuildings || mSettings.createRoads)
                vectorTilesSuccess = EeVectorTiles.GetTiles(mSettings.targetAreaBounds,
                    mSettings.mapboxToken, ref extraTiles);

            if (mSettings.elevationSource == ElevationSource.Mapbox)
            {
                // The extra tiles are at the vector zoom and are mapped to the terrain zoom before
                // being added to the terrain download.
                var tilesCover16To15 = EeGeoMath.GetTilesAtDifferentZoom(extraTiles, EeVectorTiles.Zoom, EeTerrainRgbTiles.Zoom);
                terrainSuccess = EeTerrainRgbTiles.GetTiles(mSettings.targetAreaBounds,
                    mSettings.mapboxToken, tilesCover16To15);
            }

            // Any one successful step is enough, so a partial import still saves its settings.
            if (imageSuccess || vectorTilesSuccess || terrainSuccess)
            {
                return true;
            }
            else
            {
                EeLogger.Log("Import Geodata failed!");
                return false;
            }
        }
    }
}
