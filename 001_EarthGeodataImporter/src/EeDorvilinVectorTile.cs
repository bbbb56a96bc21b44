/*
 * Converts one downloaded Mapbox vector tile, addressed by zoom, x and y, into a compact binary
 * file of buildings and roads. The constructor works out the tile's bounds and both paths, loads
 * the source bytes if they are present and makes sure the output directory exists. Create keeps an
 * existing file whose header holds CurrentVersion. Otherwise WriteTile writes a header and then
 * appends the building section and the road section, each reopening the file in append mode, so
 * the call order fixes the layout. Vertices outside the tile's bounds add their own tile to a set
 * that GetCoverageTiles exposes once Create has run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Mapbox.VectorTile;
using Mapbox.VectorTile.Geometry;

namespace EarthGeodataImporter
{
    /// <summary>
    /// Builds one Dorvilin tile file for a z/x/y tile from its downloaded Mapbox vector tile, and
    /// collects the neighbouring tiles its shapes reach into.
    /// </summary>
    class EeDorvilinVectorTile
    {
        /// <summary>
        /// Written as the file's first Int32, and Create compares it to decide whether a rebuild is
        /// needed. The writers also test the version against thresholds: 20200 turns on the
        /// building section, 21000 the road section, and this value itself adds the road class id.
        /// </summary>
        public const int CurrentVersion = 21002;
        /// <summary>
        /// Appended directly to the tile y to name the source file, so y 200 reads from "200v8"
        /// with no separator.
        /// </summary>
        public const string CurrentTileset = "v8";
        /// <summary>
        /// Full output path; EeDorvilinVectorTileReader reads the file from here.
        /// </summary>
        public string DorvilinTilePath => mPath;

        /// <summary>
        /// Tile address kept as UInt64 for the ToLngLat calls, and cast back to int for the tile
        /// index math.
        /// </summary>
        private readonly UInt64 mZoom;
        private readonly UInt64 mTileX;
        private readonly UInt64 mTileY;

        /// <summary>
        /// Geographic extent of this tile, used to tell which written vertices lie outside it.
        /// </summary>
        private readonly LngLatBounds mBounds;

        /// <summary>
        /// Output directory DorvilinVectorTDir/z/x; the file itself is named by y alone, with no
        /// extension.
        /// </summary>
        private readonly string mDir;
        private readonly string mPath;

        /// <summary>
        /// Parsed source tile. It stays null when the source file is missing or empty, and Create
        /// then returns false.
        /// </summary>
        private readonly VectorTile mSourceTile;
        /// <summary>
        /// Tiles at the same zoom, given as x/y, that hold vertices outside this tile. Because it
        /// is a set, a neighbour is listed once however many vertices land in it.
        /// </summary>
        private readonly HashSet<System.Drawing.Point> mCoverageTiles;

        #region Public Methods

        /// <summary>
        /// Does no conversion itself, but it reads the whole source file and creates the output
        /// directory, even when the source is missing.
        /// </summary>
        public EeDorvilinVectorTile(int zoom, int tileX, int tileY)
        {
            mZoom = (UInt64)zoom;
            mTileX = (UInt64)tileX;
            mTileY = (UInt64)tileY;

            mBounds = EeGeoMath.GetTileBounds(tileX, tileY, zoom);

            var sZoom = mZoom.ToString();
            var sTileX = mTileX.ToString();
            var sTileY = mTileY.ToString();

            // For z 15, x 100, y 200 this is MapboxVectorTDir/15/100/200v8, and the output becomes
            // DorvilinVectorTDir/15/100/200.
            var sourcePath = System.IO.Path.Combine(EeEnvironment.MapboxVectorTDir, sZoom, sTileX, sTileY + CurrentTileset);
            mDir = System.IO.Path.Combine(EeEnvironment.DorvilinVectorTDir, sZoom, sTileX);
            mPath = Path.Combine(mDir, sTileY);

            if (File.Exists(sourcePath))
            {
                var bytes = File.ReadAllBytes(sourcePath);
                // A zero-length file is treated like a missing one and leaves mSourceTile null,
                // but it gets no log entry.
                if (bytes.Length > 0)
                    mSourceTile = new VectorTile(bytes);
            }
            else
                EeLogger.Log("Mapbox VTile is missing: " + sourcePath);

            System.IO.Directory.CreateDirectory(mDir);
            mCoverageTiles = new HashSet<System.Drawing.Point>();
        }

        /// <summary>
        /// Returns the live set, not a copy. It is filled only while Create actually writes, so it
        /// stays empty when Create reuses an up-to-date file and may hold partial results after a
        /// failed write.
        /// </summary>
        public HashSet<System.Drawing.Point> GetCoverageTiles() 
        {
            return mCoverageTiles;
        }

        /// <summary>
        /// Returns true when the output file is usable at CurrentVersion, whether reused or freshly
        /// written. Returns false when the directory or source tile is missing or when writing
        /// fails.
        /// </summary>
        public bool Create()
        {
            // An existing file is kept only if its first Int32 equals CurrentVersion. An older or
            // unreadable file (version -1) falls through and is overwritten.
            if (File.Exists(mPath) && GetTileVersion() == CurrentVersion)
                return true;

            if (!Directory.Exists(mDir))
            {
                EeLogger.Log("Dir could not be found/created: " + mDir);
                return false;
            }

            // A missing or empty source cannot be converted, and any older output file is left as
            // it was.
            if (mSourceTile == null)
                return false;

            if (WriteTile(CurrentVersion))
                return true;
            else
            {
                // WriteTile puts CurrentVersion in the header before any layer, so a half-written
                // file would pass the version check on the next run; deleting it forces a rebuild.
                File.Delete(mPath);
                return false;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Reads the first four bytes as a little-endian Int32. Returns -1 when the file is missing
        /// or cannot be read, for example when it is shorter than four bytes; -1 never equals
        /// CurrentVersion, so Create rebuilds.
        /// </summary>
        private int GetTileVersion()
        {
            int version = -1;

            if (!File.Exists(mPath))
                return version;

            try
            {
                using (var stream = new BinaryReader(File.Open(mPath, FileMode.Open)))
                {
                    version = stream.ReadInt32();
                }
            }
            catch (Exception e)
            {
                EeLogger.Log("Unnable to read Dorvilin VTile version: " + e.Message);
                return version;
            }

            return version;
        }

        /// <summary>
        /// FileMode.Create truncates any old file, and the header writer is disposed before the
        /// layer writers reopen the file in append mode. Returns false as soon as one layer fails
        /// and leaves the file for Create to delete.
        /// </summary>
        private bool WriteTile(int version)
        {
            using (var stream = new BinaryWriter(File.Open(mPath, FileMode.Create)))
            {
                stream.Write(version);

                // Check version to determine layer count
                var layers = version >= 21000 ? 2 : 1;
                // At CurrentVersion this writes 2, matching the building and road sections
                // appended next; the header takes 8 bytes in all.
                stream.Write(layers);
            }

            // Buildings are written first. The else-if is reached only when the first condition is
            // false, so roads are written only after buildings succeed. Below version 20200
            // neither layer is written.
            if (version >= 20200 && !WriteBuildingLayer(version)) return false;
            else if (version >= 21000 && !WriteRoadLayer(version)) return false;

            return true;
        }

        /// <summary>
        /// Appends the building section: Int32 type 0 and Int32 feature count. Each feature then
        /// has the id (read back as UInt64), bool underground, Int32 height, Int32 min_height, bool
        /// extrude and an Int32 part count. Each part has an Int32 vertex count followed by lng and
        /// lat doubles.
        /// </summary>
        private bool WriteBuildingLayer(int version)
        {
            var layer = mSourceTile.GetLayer("building");
            // A missing layer still writes an empty section, so the road section keeps its place
            // after it, and this counts as success.
            if (layer == null)
            {
                EeLogger.Log("Building layer wasn't found on mapbox VTile - Z: " + mZoom + ", X: " + mTileX + " Y: " + mTileY);

                // Write down the layer type and zero features count
                using (var stream = new BinaryWriter(File.Open(mPath, FileMode.Append)))
                {
                    stream.Write(0);
                    stream.Write(0);
                }

                return true;
            }

            try
            {
                using (var stream = new BinaryWriter(File.Open(mPath, FileMode.Append)))
                {
                    // Write down the layer as a building layer
                    stream.Write(0);

                    // Calculate the actual feature count 
                    int actFeatCount = 0;
                    // This counting pass must skip exactly the features the writing pass skips,
                    // because the count is written before the features and readers rely on it.
                    for (int i = 0; i < layer.FeatureCount(); ++i)
                    {
                        var feat = layer.GetFeature(i);                            
                        // A missing type leaves featType null, which Convert.ToString turns into
                        // an empty string, so such features are counted and written.
                        feat.GetProperties().TryGetValue("type", out var featType);
                        if (Convert.ToString(featType) != "building:part")
                            actFeatCount++;
                    }

                    // Write down actual feature count
                    stream.Write(actFeatCount);

                    for (int i = 0; i < layer.FeatureCount(); ++i)
                    {
                        var feat = layer.GetFeature(i);
                        var featProps = feat.GetProperties();

                        featProps.TryGetValue("underground", out var featUnderground);
                        featProps.TryGetValue("type", out var featType);
                        featProps.TryGetValue("height", out var featHeight);
                        featProps.TryGetValue("min_height", out var featMinHeight);
                        featProps.TryGetValue("extrude", out var featExtrude);

                        // Missing properties convert to false or 0, and non-integer heights are
                        // rounded to the nearest integer. A value that cannot convert throws, and
                        // the catch below turns that into a failed tile.
                        var underground = Convert.ToBoolean(featUnderground);
                        var type = Convert.ToString(featType);
                        var height = Convert.ToInt32(featHeight);
                        var min_height = Convert.ToInt32(featMinHeight);
                        var extrude = Convert.ToBoolean(featExtrude);

                        if (type == "building:part")
                            continue;
                            
                        // Stores only the part above min_height: height 30 with min_height 10 is
                        // written as height 20 and min_height 10. With min_height 0 the height is
                        // kept as it is.
                        if (min_height > 0)
                            height = height - min_height;

                        // Write down building feature properties
                        stream.Write(feat.Id);
                        stream.Write(underground);
                        stream.Write(height);
                        stream.Write(min_height);
                        stream.Write(extrude);

                        // Each part is a list of vertices in tile-local integer coordinates.
                        var parts = feat.Geometry<int>();

                        // Write down the number of polygons
                        stream.Write(parts.Count);

                        foreach (var polygon in parts)
                        {
                            // Write down the number of vertexes
                            stream.Write(polygon.Count);

                            foreach (var vertex in polygon)
                            {
                                // Converts a tile-local vertex to longitude and latitude using
                                // this tile's zoom, x and y and the layer's extent.
                                var coord = vertex.ToLngLat(mZoom, mTileX, mTileY, layer.Extent,false);
                                
                                // Write down vertex coordinates
                                stream.Write(coord.Lng);
                                stream.Write(coord.Lat);

                                // The vertex is written either way; only the tile containing it is
                                // recorded, computed at the same zoom.
                                if (!EeGeoMath.IsCoordInsideBounds(coord.Lng, coord.Lat, mBounds))
                                {
                                    System.Drawing.Point coordTileId = new System.Drawing.Point(
                                        (int)EeGeoMath.GetTileXAtZoom(coord.Lng, (int)mZoom), 
                                        (int)EeGeoMath.GetTileYAtZoom(coord.Lat, (int)mZoom));

                                    mCoverageTiles.Add(coordTileId);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception, including a failed property conversion, aborts the whole tile,
                // and the file has already been partly written by then.
                EeLogger.Log("Unnable to write Dorvilin VTile - Z: " + mZoom + ", X: " + mTileX + " Y: " + mTileY + ". Error: " + e.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Appends the road section: Int32 type 1 and Int32 count. Each kept feature then has the
        /// id, an Int32 class id when the version is at least CurrentVersion, bool oneway, Int32
        /// len and an Int32 part count. Each part has an Int32 vertex count with lng and lat
        /// doubles.
        /// </summary>
        private bool WriteRoadLayer(int version)
        {
            var layer = mSourceTile.GetLayer("road");
            // As with buildings, a missing layer writes an empty section with type 1 and returns
            // success.
            if (layer == null)
            {
                EeLogger.Log("Road layer wasn't found on mapbox VTile - Z: " + mZoom + ", X: " + mTileX + " Y: " + mTileY);

                // Write down the layer type and zero features count
                using (var stream = new BinaryWriter(File.Open(mPath, FileMode.Append)))
                {
                    stream.Write(1);
                    stream.Write(0);
                }

                return true;
            }

            try
            {
                using (var stream = new BinaryWriter(File.Open(mPath, FileMode.Append)))
                {
                    // Write down the layer as a road layer
                    stream.Write(1);

                    // Calculate the actual feature count
                    int actFeatCount = 0;
                    // The counting pass repeats the filter below: LINESTRING geometry, one of
                    // sixteen accepted classes, and for the pedestrian class only features whose
                    // type is also pedestrian.
                    for (int i = 0; i < layer.FeatureCount(); ++i)
                    {
                        var feat = layer.GetFeature(i);
                        var featProps = feat.GetProperties();

                        featProps.TryGetValue("class", out var featClass);
                        featProps.TryGetValue("oneway", out var featOneway);
                        featProps.TryGetValue("structure", out var featStructure);
                        featProps.TryGetValue("type", out var featType);
                        featProps.TryGetValue("len", out var featLen);

                        var roadClass = Convert.ToString(featClass);
                        var roadStructure = Convert.ToString(featStructure);
                        var roadType = Convert.ToString(featType);

                        if (feat.GeometryType == GeomType.LINESTRING)
                        {
                            if (roadClass == "motorway" || roadClass == "motorway_link" ||
                                roadClass == "trunk" || roadClass == "trunk_link" ||
                                roadClass == "primary" || roadClass == "primary_link" ||
                                roadClass == "secondary" || roadClass == "secondary_link" ||
                                roadClass == "tertiary" || roadClass == "tertiary_link" ||
                                roadClass == "street" || roadClass == "street_limited" || 
                                roadClass == "pedestrian" || roadClass == "construction" || 
                                roadClass == "track" || roadClass == "service")
                            {
                                // A pedestrian-class feature is kept only if its type is
                                // pedestrian as well; any other type, or none, drops it.
                                if (roadClass == "pedestrian" && roadType != "pedestrian")
                                    continue;

                                actFeatCount++;                                
                            }
                        }
                    }

                    // Write down actual feature count
                    stream.Write(actFeatCount);

                    for (int i = 0; i < layer.FeatureCount(); ++i)
                    {
                        var feat = layer.GetFeature(i);
                        var featProps = feat.GetProperties();

                        featProps.TryGetValue("class", out var featClass);
                        featProps.TryGetValue("oneway", out var featOneway);
                        featProps.TryGetValue("structure", out var featStructure);
                        featProps.TryGetValue("type", out var featType);
                        featProps.TryGetValue("len", out var featLen);
                        
                        var roadClass = Convert.ToString(featClass);
                        // Unlike the counting pass, this pass converts oneway and len. An
                        // unconvertible value therefore throws here, after the count has been
                        // written, and fails the tile.
                        var roadOneway = Convert.ToBoolean(featOneway);
                        var roadStructure = Convert.ToString(featStructure);
                        var roadType = Convert.ToString(featType);
                        var roadLen = Convert.ToInt32(featLen);

                        if (feat.GeometryType == GeomType.LINESTRING)
                        {
                            if (roadClass == "motorway" || roadClass == "motorway_link" ||
                                roadClass == "trunk" || roadClass == "trunk_link" ||
                                roadClass == "primary" || roadClass == "primary_link" ||
                                roadClass == "secondary" || roadClass == "secondary_link" ||
                                roadClass == "tertiary" || roadClass == "tertiary_link" ||
                                roadClass == "street" || roadClass == "street_limited" ||
                                roadClass == "pedestrian" || roadClass == "construction" ||
                                roadClass == "track" || roadClass == "service")
                            {
                                if (roadClass == "pedestrian" && roadType != "pedestrian")
                                    continue;

                                stream.Write(feat.Id);

                                // The accepted classes are exactly the ones GetRoadClassId maps,
                                // so the id written is 1 to 16 and never -1.
                                if (version >= CurrentVersion) 
                                { 
                                    int roadClassId = GetRoadClassId(roadClass);
                                    stream.Write(roadClassId);
                                }

                                stream.Write(roadOneway);
                                stream.Write(roadLen);

                                // Features here are lines, so each part is the vertex run of one
                                // line.
                                var parts = feat.Geometry<int>();

                                // Write down the number of polygons
                                stream.Write(parts.Count);


                                foreach (var polygon in parts)
                                {
                                    // Write down the number of vertexes
                                    stream.Write(polygon.Count);

                                    foreach (var vertex in polygon)
                                    {
                                        var coord = vertex.ToLngLat(mZoom, mTileX, mTileY, layer.Extent, false);

                                        // Write down vertex coordinates
                                        stream.Write(coord.Lng);
                                        stream.Write(coord.Lat);

                                        if (!EeGeoMath.IsCoordInsideBounds(coord.Lng, coord.Lat, mBounds))
                                        {
                                            System.Drawing.Point coordTileId = new System.Drawing.Point(
                                                (int)EeGeoMath.GetTileXAtZoom(coord.Lng, (int)mZoom),
                                                (int)EeGeoMath.GetTileYAtZoom(coord.Lat, (int)mZoom));

                                            mCoverageTiles.Add(coordTileId);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                EeLogger.Log("Unnable to write Dorvilin VTile - Z: " + mZoom + ", X: " + mTileX + " Y: " + mTileY + ". Error: " + e.Message);
                return false;
            }

            return true;
        }

        private bool WriteXLayer(int version)
        {
            var layer = mSourceTile.GetLayer("x");
            if (layer == null)
            {
                EeLogger.Log("X layer wasn't found on mapbox VTile - Z: " + mZoom + ", X: " + mTileX + " Y: " + mTileY);
                return false;
            }

            try
            {
                using (var stream = new BinaryWriter(File.Open(mPath, FileMode.Append)))
                {
                }                
            }
            catch (Exception e)
            {
                EeLogger.Log("Unnable to write Dorvilin VTile - Z: " + mZoom + ", X: " + mTileX + " Y: " + mTileY + ". Error: " + e.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Maps each accepted class to 1 to 16 in the same order as the filter above, so street
        /// gives 11; anything else gives -1.
        /// </summary>
        private int GetRoadClassId(string roadClass)
        {
            if (roadClass == "motorway") return 1;
            if (roadClass == "motorway_link") return 2;
            if (roadClass == "trunk") return 3;
            if (roadClass == "trunk_link") return 4;
            if (roadClass == "primary") return 5;
            if (roadClass == "primary_link") return 6;
            if (roadClass == "secondary") return 7;
            if (roadClass == "secondary_link") return 8;
            if (roadClass == "tertiary") return 9;
            if (roadClass == "tertiary_link") return 10;
            if (roadClass == "street") return 11;
            if (roadClass == "street_limited") return 12;
            if (roadClass == "pedestrian") return 13;
            if (roadClass == "construction") return 14;
            if (roadClass == "track") return 15;
            if (roadClass == "service") return 16;

            return -1;
        }

        #endregion
    }
}
