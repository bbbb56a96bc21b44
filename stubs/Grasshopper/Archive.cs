// Stand-in for GH_IO.dll, the Grasshopper serialization library: an archive of named chunks
// holding named, indexed values, written to and read from an XML file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace GH_IO.Types
{
    public sealed class GH_Item
    {
        public string Name;
        public string Type;
        public string Value;
    }
}

namespace GH_IO.Serialization
{
    using GH_IO.Types;

    public interface GH_ISerializable
    {
        bool Write(GH_IWriter writer);
        bool Read(GH_IReader reader);
    }

    public interface GH_IWriter
    {
        void SetBoolean(string name, bool value);
        void SetString(string name, string value);
        void SetInt32(string name, int value);
        void SetInt64(string name, long value);
        void SetDouble(string name, double value);
        void SetGuid(string name, Guid value);
        GH_IWriter CreateChunk(string name);
        GH_IWriter CreateChunk(string name, int index);
    }

    public interface GH_IReader
    {
        bool ItemExists(string name);
        bool GetBoolean(string name);
        string GetString(string name);
        int GetInt32(string name);
        long GetInt64(string name);
        double GetDouble(string name);
        Guid GetGuid(string name);
        bool TryGetBoolean(string name, ref bool value);
        GH_IReader FindChunk(string name);
        GH_IReader FindChunk(string name, int index);
    }

    public class GH_Chunk : GH_IWriter, GH_IReader
    {
        readonly List<GH_Item> m_items = new List<GH_Item>();
        readonly List<GH_Chunk> m_chunks = new List<GH_Chunk>();

        public GH_Chunk(string name, int index)
        {
            Name = name;
            Index = index;
        }

        public string Name { get; }
        public int Index { get; }

        void Set(string name, string type, string value)
        {
            m_items.RemoveAll(i => i.Name == name);
            m_items.Add(new GH_Item { Name = name, Type = type, Value = value });
        }

        GH_Item Get(string name)
        {
            GH_Item item = m_items.Find(i => i.Name == name);
            if (item == null)
            {
                throw new KeyNotFoundException(string.Format("Item '{0}' is not in chunk '{1}'", name, Name));
            }
            return item;
        }

        public void SetBoolean(string name, bool value) => Set(name, "bool", value ? "true" : "false");
        public void SetString(string name, string value) => Set(name, value == null ? "null" : "string", value ?? "");
        public void SetInt32(string name, int value) => Set(name, "int", value.ToString(CultureInfo.InvariantCulture));
        public void SetInt64(string name, long value) => Set(name, "long", value.ToString(CultureInfo.InvariantCulture));
        public void SetDouble(string name, double value) => Set(name, "double", value.ToString("R", CultureInfo.InvariantCulture));
        public void SetGuid(string name, Guid value) => Set(name, "guid", value.ToString("D"));

        public GH_IWriter CreateChunk(string name) => CreateChunk(name, -1);

        public GH_IWriter CreateChunk(string name, int index)
        {
            GH_Chunk chunk = new GH_Chunk(name, index);
            m_chunks.Add(chunk);
            return chunk;
        }

        public bool ItemExists(string name) => m_items.Exists(i => i.Name == name);
        public bool GetBoolean(string name) => Get(name).Value == "true";
        public string GetString(string name)
        {
            GH_Item item = Get(name);
            return item.Type == "null" ? null : item.Value;
        }
        public int GetInt32(string name) => int.Parse(Get(name).Value, CultureInfo.InvariantCulture);
        public long GetInt64(string name) => long.Parse(Get(name).Value, CultureInfo.InvariantCulture);
        public double GetDouble(string name) => double.Parse(Get(name).Value, CultureInfo.InvariantCulture);
        public Guid GetGuid(string name) => new Guid(Get(name).Value);

        public bool TryGetBoolean(string name, ref bool value)
        {
            if (!ItemExists(name))
            {
                return false;
            }
            value = GetBoolean(name);
            return true;
        }

        public GH_IReader FindChunk(string name) => m_chunks.Find(c => c.Name == name);
        public GH_IReader FindChunk(string name, int index) => m_chunks.Find(c => c.Name == name && c.Index == index);

        internal void ToXml(XmlDocument xml, XmlNode parent)
        {
            XmlElement e = xml.CreateElement("chunk");
            e.SetAttribute("name", Name);
            e.SetAttribute("index", Index.ToString(CultureInfo.InvariantCulture));
            foreach (GH_Item item in m_items)
            {
                XmlElement i = xml.CreateElement("item");
                i.SetAttribute("name", item.Name);
                i.SetAttribute("type", item.Type);
                i.InnerText = item.Value;
                e.AppendChild(i);
            }
            foreach (GH_Chunk c in m_chunks)
            {
                c.ToXml(xml, e);
            }
            parent.AppendChild(e);
        }

        internal static GH_Chunk FromXml(XmlElement e)
        {
            GH_Chunk chunk = new GH_Chunk(e.GetAttribute("name"), int.Parse(e.GetAttribute("index"), CultureInfo.InvariantCulture));
            foreach (XmlNode n in e.ChildNodes)
            {
                XmlElement c = n as XmlElement;
                if (c == null)
                {
                    continue;
                }
                if (c.Name == "item")
                {
                    chunk.m_items.Add(new GH_Item { Name = c.GetAttribute("name"), Type = c.GetAttribute("type"), Value = c.InnerText });
                }
                else if (c.Name == "chunk")
                {
                    chunk.m_chunks.Add(FromXml(c));
                }
            }
            return chunk;
        }
    }

    public class GH_Archive
    {
        GH_Chunk m_root = new GH_Chunk("Archive", -1);

        public GH_IWriter GetRootNode => m_root;
        public GH_IReader RootNode => m_root;

        public bool WriteToFile(string path, bool overwrite, bool compress)
        {
            if (!overwrite && System.IO.File.Exists(path))
            {
                return false;
            }
            // The GH_IO file format and its compression are not reproduced here: the compress flag
            // is ignored, and the file is always written in this stub's own XML layout of chunk
            // and item elements.
            XmlDocument xml = new XmlDocument();
            m_root.ToXml(xml, xml);
            xml.Save(path);
            return true;
        }

        public bool ReadFromFile(string path)
        {
            XmlDocument xml = new XmlDocument();
            xml.Load(path);
            m_root = GH_Chunk.FromXml(xml.DocumentElement);
            return true;
        }
    }
}
