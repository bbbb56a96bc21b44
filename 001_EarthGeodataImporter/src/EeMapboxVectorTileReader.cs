/*
 * Console dump tool for one raw Mapbox vector tile at a given zoom, x and y. The path is built
 * like EeDorvilinVectorTile's source path, MapboxVectorTDir/z/x/y followed by "v8", and SetTile
 * can point it at another tile. Every read method returns silently when the file is missing and
 * otherwise reads and parses the whole file again. ReadLayers lists layer names and ReadTile dumps
 * every feature of every layer. ReadBuildings and ReadRoads dump one layer with either fixed
 * converted properties or all raw ones, printing vertices as longitude/latitude or raw tile-local
 * integers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Mapbox.VectorTile;

namespace EarthGeodataImporter
{
    class EeMapboxVectorTileReader
    {
        /// <summary>
        /// Tile address, mutable so SetTile can retarget the reader; ToLngLat needs all three
        /// values to match the file.
        /// </summary>
        private UInt64 mZoom;
        private UInt64 mTileX;
        private UInt64 mTileY;
        private string mTilePath = "";

        #region Public Methods

        /// <summary>
        /// Only builds the path; the file is checked and read on each call.
        /// </summary>
        public EeMapboxVectorTileReader(int zoom, int tileX, int tileY) 
        {
            mZoom = (UInt64)zoom;
            mTileX = (UInt64)tileX;
            mTileY = (UInt64)tileY;

            mTilePath = System.IO.Path.Combine(EeEnvironment.MapboxVectorTDir, mZoom.ToString(),
                mTileX.ToString(), mTileY.ToString() + "v8");
        }

        /// <summary>
        /// Resets all three values and the path together, because coordinates converted from the
        /// file depend on them.
        /// </summary>
        public void SetTile(int zoom, int tileX, int tileY)
        {
            mZoom = (UInt64)zoom;
            mTileX = (UInt64)tileX;
            mTileY = (UInt64)tileY;

            mTilePath = System.IO.Path.Combine(EeEnvironment.MapboxVectorTDir, mZoom.ToString(),
                mTileX.ToString(), mTileY.ToString() + "v8");
        }

        /// <summary>
        /// Prints only layer names, in the order the library returns them.
        /// </summary>
        public void ReadLayers() 
        {
            if (!File.Exists(mTilePath))
                return;

            // The file is parsed anew on every call, and nothing is cached between calls.
            var archive = new VectorTile(File.ReadAllBytes(mTilePath));
            List<string> layers = archive.LayerNames();

            foreach (var layerName in layers)
                Console.WriteLine("Layer: " + layerName);
        }

        /// <summary>
        /// With readAsLatLng false, the raw integer vertex coordinates are printed instead of
        /// converted ones.
        /// </summary>
        public void ReadTile(bool readAsLatLng = true) 
        {
            if (!File.Exists(mTilePath))
                return;

            var archive = new VectorTile(File.ReadAllBytes(mTilePath));

            List<string> layers = archive.LayerNames();

            foreach (var layerName in layers)
            {
                var layer = archive.GetLayer(layerName);
                for (int i = 0; i < layer.FeatureCount(); i++)
                {
                    // Features are numbered by their index in the layer, not by their id.
                    Console.WriteLine("layer:{0} feature:{1}", layer.Name, i);

                    var feature = layer.GetFeature(i);
                    Console.WriteLine("Geometry type:{0}", feature.GeometryType);

                    foreach (var prop in feature.GetProperties())
                    {
                        Console.WriteLine("key:{0} value:{1}", prop.Key, prop.Value);
                    }

                    var parts = feature.Geometry<int>();
                    foreach (var part in parts)
                    {
                        foreach (var vertex in part)
                        {
                            // Places the vertex using the layer's extent and the tile address set
                            // in the constructor or by SetTile.
                            var coord = vertex.ToLngLat(mZoom, mTileX, mTileY, layer.Extent);

                            if (readAsLatLng)
                                Console.WriteLine("Lng:{0} Lat:{1}", coord.Lng, coord.Lat);
                            else
                                Console.WriteLine("X:{0} Y:{1}", vertex.X, vertex.Y);
                        }

                    }

                    Console.WriteLine();
                }
                Console.WriteLine();
            }
        }

        /// <summary>
        /// With readAllProps false, prints underground, type, height, min_height and extrude after
        /// converting them; with true, prints every property unconverted.
        /// </summary>
        public void ReadBuildings(bool readAllProps = false, bool readAsLatLng = true) 
        {
            if (!File.Exists(mTilePath))
                return;

            var archive = new VectorTile(File.ReadAllBytes(mTilePath));

            // A tile without a "building" layer prints nothing.
            var layer = archive.GetLayer("building");
            if (layer == null)
                return;
            for (int i = 0; i < layer.FeatureCount(); i++)
            {
                var feature = layer.GetFeature(i);
                Console.WriteLine("Id: " + feature.Id);
                Console.WriteLine("Geometry type:{0}", feature.GeometryType);

                if (!readAllProps)
                {
                    // All five conversions run before any value is printed, so one bad value
                    // prints none of them. Its message is logged and the geometry still prints.
                    // Missing keys print as False, an empty string or 0.
                    try
                    {
                        feature.GetProperties().TryGetValue("underground", out var underground);
                        feature.GetProperties().TryGetValue("type", out var type);
                        feature.GetProperties().TryGetValue("height", out var height);
                        feature.GetProperties().TryGetValue("min_height", out var min_height);
                        feature.GetProperties().TryGetValue("extrude", out var extrude);

                        var under = Convert.ToBoolean(underground);
                        var s_type = Convert.ToString(type);
                        var h_ = Convert.ToInt32(height);
                        var min_h = Convert.ToInt32(min_height);
                        var ext = Convert.ToBoolean(extrude);

                        Console.WriteLine("Underground: " + under);
                        Console.WriteLine("Type: " + s_type);
                        Console.WriteLine("Height: " + h_);
                        Console.WriteLine("Min height: " + min_h);
                        Console.WriteLine("Extrude: " + ext);
                    }
                    catch (Exception e)
                    {
                        EeLogger.Log(e.Message);
                    }
                }
                else
                {
                    foreach (var prop in feature.GetProperties())
                    {
                        Console.WriteLine("{0}: {1}", prop.Key, prop.Value);
                    }
                }

                // Each part prints under its own Part: line, so a multi-part building shows its
                // rings separately.
                var parts = feature.Geometry<int>();
                foreach (var part in parts) 
                {
                    Console.WriteLine("Part:");
                    foreach (var vertex in part)
                    {
                        var coord = vertex.ToLngLat(mZoom, mTileX, mTileY, layer.Extent);

                        if (readAsLatLng)
                            Console.WriteLine("Lng:{0} Lat:{1}", coord.Lng, coord.Lat);
                        else
                            Console.WriteLine("X:{0} Y:{1}", vertex.X, vertex.Y);
                    }
                }

                Console.WriteLine();
            }
        }

        /// <summary>
        /// Works like ReadBuildings but on the road layer. Point and unknown geometries are skipped
        /// entirely and print nothing, not even their id.
        /// </summary>
        public void ReadRoads(bool readAllProps = false, bool readAsLatLng = true) 
        {
            if (!File.Exists(mTilePath))
                return;

            var archive = new VectorTile(File.ReadAllBytes(mTilePath));

            // Like ReadBuildings, a tile without a "road" layer prints nothing.
            var layer = archive.GetLayer("road");
            if (layer == null)
                return;
            for (int i = 0; i < layer.FeatureCount(); i++)
            {
                var feature = layer.GetFeature(i);

                //If it's not a polygon or line - skip
                if (feature.GeometryType == Mapbox.VectorTile.Geometry.GeomType.POINT 
                    || feature.GeometryType == Mapbox.VectorTile.Geometry.GeomType.UNKNOWN) continue;

                Console.WriteLine("Id: " + feature.Id);
                Console.WriteLine("Geometry type:{0}", feature.GeometryType);

                if (!readAllProps)
                {
                    try
                    {
                        feature.GetProperties().TryGetValue("class", out var roadClass);
                        feature.GetProperties().TryGetValue("oneway", out var oneway);
                        feature.GetProperties().TryGetValue("structure", out var structure);
                        feature.GetProperties().TryGetValue("type", out var type);
                        feature.GetProperties().TryGetValue("len", out var len);

                        var roadClass_ = Convert.ToString(roadClass);
                        // A oneway string converts only if it parses as true or false. Any other
                        // value throws, is logged and suppresses all five printed properties.
                        var oneway_ = Convert.ToBoolean(oneway);
                        var structure_ = Convert.ToString(structure);
                        var type_ = Convert.ToString(type);
                        // A fractional len is rounded to the nearest integer.
                        var len_ = Convert.ToInt32(len);

                        Console.WriteLine("Class: " + roadClass_);
                        Console.WriteLine("Oneway: " + oneway_);
                        Console.WriteLine("Structure: " + structure_);
                        Console.WriteLine("Type: " + type_);
                        Console.WriteLine("Len: " + len_);
                    }
                    catch (Exception e)
                    {
                        EeLogger.Log(e.Message);
                    }
                }
                else
                {
                    foreach (var prop in feature.GetProperties())
                    {
                        Console.WriteLine("{0}: {1}", prop.Key, prop.Value);
                    }
                }

                // Lines and polygons alike print each part as a vertex run under its own Part:
                // heading.
                var parts = feature.Geometry<int>();
                foreach (var part in parts)
                {
                    Console.WriteLine("Part:");
                    foreach (var vertex in part)
                    {
                        var coord = vertex.ToLngLat(mZoom, mTileX, mTileY, layer.Extent);

                        if (readAsLatLng)
                            Console.WriteLine("Lng:{0} Lat:{1}", coord.Lng, coord.Lat);
                        else
                            Console.WriteLine("X:{0} Y:{1}", vertex.X, vertex.Y);
                    }
                }

                Console.WriteLine();
            }
        }

        #endregion
    }
}
