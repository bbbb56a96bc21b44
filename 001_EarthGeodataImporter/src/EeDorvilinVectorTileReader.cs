/*
 * Prints a Dorvilin tile file to the console. ReadTile reads the 8-byte header. ReadBuildings and
 * ReadRoads then each reopen the file, seek to a byte offset passed by ref and advance it, so each
 * section starts where the previous one ended. Sections are chosen by the writer's version
 * thresholds, 20200 and 21000. Each section returns early, without advancing the offset, if its
 * type marker differs.
 */
using System;
using System.IO;

namespace EarthGeodataImporter
{
    /// <summary>
    /// Dumps a Dorvilin tile file to the console, layer by layer, in the order the writer appends
    /// them.
    /// </summary>
    class EeDorvilinVectorTileReader
    {
        private string mTilePath = "";

        #region Public Methods

        /// <summary>
        /// Only the path is taken, so the tile need not have been created yet; ReadTile returns
        /// quietly when the file is absent.
        /// </summary>
        public EeDorvilinVectorTileReader(EeDorvilinVectorTile dorvilinVectorTile)
        {
            mTilePath = dorvilinVectorTile.DorvilinTilePath;
        }

        public void SetTile(EeDorvilinVectorTile dorvilinVectorTile)
        {
            mTilePath = dorvilinVectorTile.DorvilinTilePath;
        }

        public void ReadTile()
        {
            if (!File.Exists(mTilePath))
                return;

            // After the two Int32 header fields this offset is 8.
            int version = 0;
            long lastStreamPos = 0;
            using (var stream = new BinaryReader(File.Open(mTilePath, FileMode.Open)))
            {
                version = stream.ReadInt32();
                Console.WriteLine("Version: " + version);
                // The tileset is not stored in the file, so this label is fixed.
                Console.WriteLine("Tileset: v8");

                int layerCount = stream.ReadInt32();
                Console.WriteLine("Layer count: " + layerCount);

                lastStreamPos = stream.BaseStream.Position;
            }

            // Passing the offset by ref lets ReadRoads start right after the building section.
            if (version >= 20200)
                ReadBuildings(ref lastStreamPos);

            if (version >= 21000)
                ReadRoads(ref lastStreamPos);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Reads the building section in the writer's layout. Each feature has 22 bytes of fixed
        /// fields before its parts, and each vertex takes 16 bytes. One ring of 5 vertices
        /// therefore adds 4 + 80 bytes, 106 bytes per feature in all.
        /// </summary>
        private void ReadBuildings(ref long streamPos)
        {
            if (!File.Exists(mTilePath))
                return;

            using (var stream = new BinaryReader(File.Open(mTilePath, FileMode.Open)))
            {
                stream.BaseStream.Position = streamPos;

                int layerType = stream.ReadInt32();
                Console.WriteLine("Buildings Layer: " + layerType);
                // A section of another type is left unread, and the offset stays unchanged.
                if (layerType != 0)
                    return;

                int featCount = stream.ReadInt32();

                Console.WriteLine("Number of features: " + featCount);
                Console.WriteLine("");

                for (int i = 0; i < featCount; ++i)
                {
                    UInt64 featId = stream.ReadUInt64();
                    Console.WriteLine("Feature id: " + featId);

                    bool underground = stream.ReadBoolean();
                    int height = stream.ReadInt32();
                    int min_height = stream.ReadInt32();
                    bool extrude = stream.ReadBoolean();

                    Console.WriteLine("Underground: " + underground);
                    Console.WriteLine("Height: " + height); 
                    Console.WriteLine("Min height: " + min_height); 
                    Console.WriteLine("Extrude: " + extrude);

                    int polygonCount = stream.ReadInt32();
                    Console.WriteLine("Number of parts: " + polygonCount);

                    for (int j = 0; j < polygonCount; ++j)
                    {
                        int pointsCount = stream.ReadInt32();
                        Console.WriteLine("Points count: " + pointsCount);

                        for (int k = 0; k < pointsCount; ++k)
                        { 
                            double lng = stream.ReadDouble();
                            double lat = stream.ReadDouble();

                            Console.WriteLine("Lng:{0} Lat:{1}", lng, lat);
                        }
                    }

                    Console.WriteLine("");
                }

                Console.WriteLine("\n");
                // Storing the end position gives ReadRoads its starting offset.
                streamPos = stream.BaseStream.Position;
            }
        }

        /// <summary>
        /// Reads each road feature as a UInt64 id, a length-prefixed class string, a oneway bool,
        /// structure and type strings and an Int32 len. Parts and vertices then follow as for
        /// buildings.
        /// </summary>
        private void ReadRoads(ref long streamPos)
        {
            if (!File.Exists(mTilePath))
                return;

            using (var stream = new BinaryReader(File.Open(mTilePath, FileMode.Open)))
            {
                stream.BaseStream.Position = streamPos;

                int layerType = stream.ReadInt32();
                Console.WriteLine("Roads Layer: " + layerType);
                if (layerType != 1)
                    return;

                int featCount = stream.ReadInt32();

                Console.WriteLine("Number of features: " + featCount);
                Console.WriteLine("");

                for (int i = 0; i < featCount; ++i)
                {
                    UInt64 featId = stream.ReadUInt64();
                    Console.WriteLine("Feature id: " + featId);

                    string featClass = stream.ReadString();
                    bool oneway = stream.ReadBoolean();
                    string structure = stream.ReadString();
                    string type = stream.ReadString();
                    int len = stream.ReadInt32();

                    Console.WriteLine("FeatureClass: " + featClass);
                    Console.WriteLine("OneWay: " + oneway);
                    Console.WriteLine("Stucture: " + structure);
                    Console.WriteLine("Type: " + type);
                    Console.WriteLine("Len: " + len);

                    int polygonCount = stream.ReadInt32();
                    Console.WriteLine("Number of parts: " + polygonCount);

                    for (int j = 0; j < polygonCount; ++j)
                    {
                        int pointsCount = stream.ReadInt32();
                        Console.WriteLine("Points count: " + pointsCount);

                        for (int k = 0; k < pointsCount; ++k)
                        {
                            double lng = stream.ReadDouble();
                            double lat = stream.ReadDouble();

                            Console.WriteLine("Lng:{0} Lat:{1}", lng, lat);
                        }
                    }

                    Console.WriteLine("");
                }

                Console.WriteLine("\n");
                // Saves the end offset for any section that might follow.
                streamPos = stream.BaseStream.Position;
            }
        }

        #endregion
    }
}
