// Stands in for the Mapbox vector tile decoder library: decodes Mapbox Vector Tile 2.x
// (tile, layers, features, key/value tables, command-encoded geometry); protobuf wire reading
// is done by Google.Protobuf.
using System;
using System.Collections.Generic;
using System.Linq;
using Google.Protobuf;
using Mapbox.VectorTile.Geometry;

namespace Mapbox.VectorTile
{
    public class VectorTile
    {
        private readonly List<VectorTileLayer> mLayers = new List<VectorTileLayer>();

        public VectorTile(byte[] data)
        {
            var input = new CodedInputStream(data);
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                if (tag == WireFormat.MakeTag(3, WireFormat.WireType.LengthDelimited))
                    mLayers.Add(new VectorTileLayer(input.ReadBytes().ToByteArray()));
                else
                    input.SkipLastField();
            }
        }

        public List<string> LayerNames()
        {
            return mLayers.Select(l => l.Name).ToList();
        }

        public VectorTileLayer GetLayer(string name)
        {
            return mLayers.FirstOrDefault(l => l.Name == name);
        }

        // Reads a packed (or single unpacked) repeated uint32 field whose tag was just read.
        internal static void ReadPackedUInt32(CodedInputStream input, uint tag, List<uint> into)
        {
            if (WireFormat.GetTagWireType(tag) != WireFormat.WireType.LengthDelimited)
            {
                into.Add(input.ReadUInt32());
                return;
            }
            var packed = new CodedInputStream(input.ReadBytes().ToByteArray());
            while (!packed.IsAtEnd)
                into.Add(packed.ReadUInt32());
        }
    }

    public class VectorTileLayer
    {
        private readonly List<string> mKeys = new List<string>();
        private readonly List<object> mValues = new List<object>();
        private readonly List<byte[]> mFeatures = new List<byte[]>();

        public string Name { get; private set; } = "";
        public ulong Extent { get; private set; } = 4096;
        internal List<string> Keys => mKeys;
        internal List<object> Values => mValues;

        internal VectorTileLayer(byte[] data)
        {
            var input = new CodedInputStream(data);
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (WireFormat.GetTagFieldNumber(tag))
                {
                    case 1: Name = input.ReadString(); break;
                    case 2: mFeatures.Add(input.ReadBytes().ToByteArray()); break;
                    case 3: mKeys.Add(input.ReadString()); break;
                    case 4: mValues.Add(ReadValue(input.ReadBytes().ToByteArray())); break;
                    case 5: Extent = input.ReadUInt32(); break;
                    // The layer version, field 15, lands here and is skipped, so this stub's layer
                    // keeps no Version, unlike the library's layer, which exposes the version it
                    // decodes.
                    default: input.SkipLastField(); break;
                }
            }
        }

        public int FeatureCount()
        {
            return mFeatures.Count;
        }

        public VectorTileFeature GetFeature(int index)
        {
            return new VectorTileFeature(this, mFeatures[index]);
        }

        private static object ReadValue(byte[] data)
        {
            var input = new CodedInputStream(data);
            object value = null;
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (WireFormat.GetTagFieldNumber(tag))
                {
                    case 1: value = input.ReadString(); break;
                    case 2: value = input.ReadFloat(); break;
                    case 3: value = input.ReadDouble(); break;
                    case 4: value = input.ReadInt64(); break;
                    case 5: value = input.ReadUInt64(); break;
                    case 6: value = input.ReadSInt64(); break;
                    case 7: value = input.ReadBool(); break;
                    default: input.SkipLastField(); break;
                }
            }
            return value;
        }
    }

    public class VectorTileFeature
    {
        private readonly VectorTileLayer mLayer;
        private readonly List<uint> mTags = new List<uint>();
        private readonly List<uint> mGeometry = new List<uint>();

        public ulong Id { get; private set; }
        public GeomType GeometryType { get; private set; } = GeomType.UNKNOWN;

        internal VectorTileFeature(VectorTileLayer layer, byte[] data)
        {
            mLayer = layer;
            var input = new CodedInputStream(data);
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (WireFormat.GetTagFieldNumber(tag))
                {
                    case 1: Id = input.ReadUInt64(); break;
                    case 2: VectorTile.ReadPackedUInt32(input, tag, mTags); break;
                    case 3: GeometryType = (GeomType)input.ReadEnum(); break;
                    case 4: VectorTile.ReadPackedUInt32(input, tag, mGeometry); break;
                    default: input.SkipLastField(); break;
                }
            }
        }

        public Dictionary<string, object> GetProperties()
        {
            if (mTags.Count % 2 != 0)
                throw new FormatException("Odd number of feature tags");
            var props = new Dictionary<string, object>();
            for (int i = 0; i < mTags.Count; i += 2)
                props[mLayer.Keys[(int)mTags[i]]] = mLayer.Values[(int)mTags[i + 1]];
            return props;
        }

        // Parts as the MoveTo commands start them; ClosePath repeats the ring's first point.
        public List<List<Point2d<T>>> Geometry<T>()
        {
            var parts = new List<List<Point2d<T>>>();
            List<Point2d<T>> part = null;
            long cx = 0, cy = 0;
            int i = 0;
            while (i < mGeometry.Count)
            {
                uint command = mGeometry[i++];
                uint id = command & 0x7, count = command >> 3;
                if (id == 7)
                {
                    if (part != null && part.Count > 0)
                        part.Add(part[0]);
                    continue;
                }
                if (id != 1 && id != 2)
                    throw new FormatException("Unknown geometry command " + id);
                for (uint n = 0; n < count; n++)
                {
                    if (i + 1 >= mGeometry.Count)
                        throw new FormatException("Geometry ends inside a command");
                    cx += ZigZag(mGeometry[i++]);
                    cy += ZigZag(mGeometry[i++]);
                    if (id == 1)
                        parts.Add(part = new List<Point2d<T>>());
                    else if (part == null)
                        throw new FormatException("LineTo before MoveTo");
                    part.Add(new Point2d<T>(To<T>(cx), To<T>(cy)));
                }
            }
            return parts;
        }

        private static long ZigZag(uint n)
        {
            return (long)(n >> 1) ^ -(long)(n & 1);
        }

        private static T To<T>(long v)
        {
            return (T)Convert.ChangeType(v, typeof(T));
        }
    }
}
