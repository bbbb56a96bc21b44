// Stands in for the map tile web API's streets vector tiles: a gzip-compressed Mapbox Vector
// Tile 2.x with a "building" and a "road" layer whose features are computed from z/x/y, written
// with Google.Protobuf.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using Google.Protobuf;

namespace MapboxServer
{
    internal static class StreetsTiles
    {
        private const int Extent = 4096;
        private static readonly string[] BuildingTypes = { "house", "apartments", "commercial", "industrial", "school", "garage" };
        private static readonly string[] RoadClasses = { "primary", "secondary", "tertiary", "street", "street_limited", "motorway", "trunk", "service", "track", "pedestrian" };

        public static byte[] Gzipped(int z, int x, int y)
        {
            using (var ms = new MemoryStream())
            {
                using (var gz = new GZipStream(ms, CompressionMode.Compress, true))
                {
                    var tile = Tile(z, x, y);
                    gz.Write(tile, 0, tile.Length);
                }
                return ms.ToArray();
            }
        }

        public static byte[] Tile(int z, int x, int y)
        {
            ulong tileIndex = ((ulong)y << z) + (ulong)x;
            var buildings = new Layer("building");
            const int cell = Extent / 3;
            for (int i = 0; i < 9; i++)
            {
                uint h = Program.Hash(z, x, y, i);
                int x0 = i % 3 * cell + 100 + (int)(h % 200), y0 = i / 3 * cell + 100 + (int)(h / 200 % 200);
                int x1 = x0 + 500 + (int)(h / 40000 % 500), y1 = y0 + 400 + (int)(h / 20000000 % 500);
                if (i == 5)
                    x1 = Extent + 48; // reaches into the tile to the east, as the tile buffer allows
                var rings = new List<int[]> { Rect(x0, y0, x1, y1, true) };
                if (i == 4)
                    rings.Add(Rect(x0 + 150, y0 + 150, x1 - 150, y1 - 150, false));
                bool underground = h % 7 == 0;
                int height = 3 + (int)(h / 7 % 40);
                long minHeight = i == 3 ? 2 : 0;
                buildings.Add(tileIndex * 32 + (ulong)i, 3, Polygon(rings),
                    "type", i == 8 ? "building:part" : BuildingTypes[h % BuildingTypes.Length],
                    "underground", underground ? "true" : "false",
                    "height", i == 2 ? (object)(height + 0.5) : height,
                    "min_height", minHeight,
                    "extrude", underground ? "false" : "true");
            }

            var roads = new Layer("road");
            double metresPerUnit = 40075016.686 * Math.Cos(Program.Lat(y + 0.5, z) * Math.PI / 180.0) / (Math.Pow(2, z) * Extent);
            int ry = 600 + (int)(Program.Hash(z, y, 1) % 2900), rx = 600 + (int)(Program.Hash(z, x, 2) % 2900);
            AddRoad(roads, tileIndex * 32 + 16, RoadClasses[Program.Hash(z, y, 3) % RoadClasses.Length], Program.Hash(z, y, 4), metresPerUnit,
                new[] { -64, ry, Extent / 2, ry + 40, Extent + 64, ry });
            AddRoad(roads, tileIndex * 32 + 17, RoadClasses[Program.Hash(z, x, 5) % RoadClasses.Length], Program.Hash(z, x, 6), metresPerUnit,
                new[] { rx, -64, rx - 30, Extent / 2, rx, Extent + 64 });
            AddRoad(roads, tileIndex * 32 + 18, "service", Program.Hash(z, x, y, 7), metresPerUnit,
                new[] { 300, 300, 900, 300, 900, 700 }, new[] { 3000, 3600, 3600, 3600 });
            roads.Add(tileIndex * 32 + 19, 1, new[] { Command(1, 1), ZigZag(rx), ZigZag(ry) }, "class", "turning_circle", "type", "turning_circle");

            using (var ms = new MemoryStream())
            {
                var output = new CodedOutputStream(ms);
                // Only the building and road layers are written, whereas real mapbox-streets-v8
                // tiles also carry layers such as water, landuse and place labels.
                foreach (var layer in new[] { buildings, roads })
                {
                    output.WriteTag(3, WireFormat.WireType.LengthDelimited);
                    output.WriteBytes(ByteString.CopyFrom(layer.Encode()));
                }
                output.Flush();
                return ms.ToArray();
            }
        }

        private static void AddRoad(Layer roads, ulong id, string roadClass, uint h, double metresPerUnit, params int[][] lines)
        {
            double length = 0;
            foreach (var l in lines)
                for (int i = 2; i < l.Length; i += 2)
                    length += Math.Sqrt(Math.Pow(l[i] - l[i - 2], 2) + Math.Pow(l[i + 1] - l[i - 1], 2));
            string type = roadClass == "street" ? "residential" : roadClass == "pedestrian" ? (h % 2 == 0 ? "pedestrian" : "footway") : roadClass;
            roads.Add(id, 2, Lines(lines),
                "class", roadClass,
                "oneway", h % 3 == 0 ? "true" : "false",
                "structure", h % 5 == 0 ? "bridge" : h % 5 == 1 ? "tunnel" : "none",
                "type", type,
                "len", (ulong)Math.Round(length * metresPerUnit),
                "toll", h % 4 == 0,
                "grade", (float)(h % 80) / 10f);
        }

        // Exterior rings run clockwise in tile coordinates (y down), interior rings the other way.
        private static int[] Rect(int x0, int y0, int x1, int y1, bool exterior)
        {
            return exterior ? new[] { x0, y0, x1, y0, x1, y1, x0, y1 } : new[] { x0, y0, x0, y1, x1, y1, x1, y0 };
        }

        private static uint[] Polygon(List<int[]> rings)
        {
            var geometry = new List<uint>();
            int cx = 0, cy = 0;
            foreach (var ring in rings)
            {
                Path(geometry, ring, ref cx, ref cy);
                geometry.Add(Command(7, 1));
            }
            return geometry.ToArray();
        }

        private static uint[] Lines(int[][] lines)
        {
            var geometry = new List<uint>();
            int cx = 0, cy = 0;
            foreach (var line in lines)
                Path(geometry, line, ref cx, ref cy);
            return geometry.ToArray();
        }

        private static void Path(List<uint> geometry, int[] xy, ref int cx, ref int cy)
        {
            for (int i = 0; i < xy.Length; i += 2)
            {
                if (i == 0)
                    geometry.Add(Command(1, 1));
                else if (i == 2)
                    geometry.Add(Command(2, xy.Length / 2 - 1));
                geometry.Add(ZigZag(xy[i] - cx));
                geometry.Add(ZigZag(xy[i + 1] - cy));
                cx = xy[i];
                cy = xy[i + 1];
            }
        }

        private static uint Command(int id, int count)
        {
            return (uint)((id & 7) | (count << 3));
        }

        private static uint ZigZag(int n)
        {
            return (uint)((n << 1) ^ (n >> 31));
        }

        private class Layer
        {
            private readonly string mName;
            private readonly List<string> mKeys = new List<string>();
            private readonly List<object> mValues = new List<object>();
            private readonly List<byte[]> mFeatures = new List<byte[]>();

            public Layer(string name)
            {
                mName = name;
            }

            // Properties as alternating key, value; values of type string, float, double, long,
            // ulong, int (written as sint) or bool.
            public void Add(ulong id, int geomType, uint[] geometry, params object[] props)
            {
                var tags = new List<uint>();
                for (int i = 0; i < props.Length; i += 2)
                {
                    tags.Add(IndexOf(mKeys, (string)props[i]));
                    tags.Add(IndexOf(mValues, props[i + 1]));
                }
                mFeatures.Add(Message(o =>
                {
                    o.WriteTag(1, WireFormat.WireType.Varint);
                    o.WriteUInt64(id);
                    Packed(o, 2, tags);
                    o.WriteTag(3, WireFormat.WireType.Varint);
                    o.WriteEnum(geomType);
                    Packed(o, 4, geometry);
                }));
            }

            public byte[] Encode()
            {
                return Message(o =>
                {
                    o.WriteTag(15, WireFormat.WireType.Varint);
                    o.WriteUInt32(2);
                    o.WriteTag(1, WireFormat.WireType.LengthDelimited);
                    o.WriteString(mName);
                    foreach (var f in mFeatures)
                    {
                        o.WriteTag(2, WireFormat.WireType.LengthDelimited);
                        o.WriteBytes(ByteString.CopyFrom(f));
                    }
                    foreach (var k in mKeys)
                    {
                        o.WriteTag(3, WireFormat.WireType.LengthDelimited);
                        o.WriteString(k);
                    }
                    foreach (var v in mValues)
                    {
                        o.WriteTag(4, WireFormat.WireType.LengthDelimited);
                        o.WriteBytes(ByteString.CopyFrom(Value(v)));
                    }
                    o.WriteTag(5, WireFormat.WireType.Varint);
                    o.WriteUInt32(Extent);
                });
            }

            private static uint IndexOf<T>(List<T> list, T item)
            {
                int i = list.IndexOf(item);
                if (i < 0)
                {
                    list.Add(item);
                    i = list.Count - 1;
                }
                return (uint)i;
            }

            private static byte[] Value(object v)
            {
                return Message(o =>
                {
                    switch (v)
                    {
                        case string s: o.WriteTag(1, WireFormat.WireType.LengthDelimited); o.WriteString(s); break;
                        case float f: o.WriteTag(2, WireFormat.WireType.Fixed32); o.WriteFloat(f); break;
                        case double d: o.WriteTag(3, WireFormat.WireType.Fixed64); o.WriteDouble(d); break;
                        case long l: o.WriteTag(4, WireFormat.WireType.Varint); o.WriteInt64(l); break;
                        case ulong u: o.WriteTag(5, WireFormat.WireType.Varint); o.WriteUInt64(u); break;
                        case int n: o.WriteTag(6, WireFormat.WireType.Varint); o.WriteSInt64(n); break;
                        case bool b: o.WriteTag(7, WireFormat.WireType.Varint); o.WriteBool(b); break;
                        default: throw new ArgumentException("Unsupported value type " + v.GetType());
                    }
                });
            }

            private static void Packed(CodedOutputStream o, int field, IEnumerable<uint> values)
            {
                var bytes = Message(p =>
                {
                    foreach (var v in values)
                        p.WriteUInt32(v);
                });
                o.WriteTag(field, WireFormat.WireType.LengthDelimited);
                o.WriteBytes(ByteString.CopyFrom(bytes));
            }

            private static byte[] Message(Action<CodedOutputStream> write)
            {
                using (var ms = new MemoryStream())
                {
                    var o = new CodedOutputStream(ms);
                    write(o);
                    o.Flush();
                    return ms.ToArray();
                }
            }
        }
    }
}
