/*
 * Saves option values that are objects rather than plain numbers into named chunks of a
 * Grasshopper archive, and reads them back. These are single goo items, lists of goo items, and
 * the library's hatch and text options, which are written field by field. Each writer leaves
 * nothing for a null value and each reader returns null when its chunk is missing, so null
 * round-trips; a reader must use the name its writer used.
 */
using System.Collections.Generic;
using System.Drawing;
using GH_IO.Serialization;
using Grasshopper.Kernel.Types;
using Quavevia.Grasshopper.Types;

namespace Lands.Grasshopper.Types
{
    // Nested values of the landscape options in the archive: each one in a chunk named after its accessor.
    internal static class OptionArchive
    {
        /// <summary>
        /// The item writes its own fields into the chunk.
        /// </summary>
        public static void Write(GH_IWriter writer, string name, IGH_Goo item)
        {
            if (item != null)
                item.Write(writer.CreateChunk(name));
        }

        public static T Read<T>(GH_IReader reader, string name) where T : class, IGH_Goo, new()
        {
            GH_IReader chunk = reader.FindChunk(name);
            if (chunk == null)
                return null;
            // The new() constraint ensures a parameterless constructor; the empty item then fills
            // itself from the chunk.
            T item = new T();
            item.Read(chunk);
            return item;
        }

        public static void WriteList<T>(GH_IWriter writer, string name, List<T> items) where T : IGH_Goo
        {
            if (items == null)
                return;
            // The layout is a Count value plus one "Item" chunk per index: three items give Count
            // 3 and Item chunks 0, 1 and 2, and an empty list writes Count 0 and reads back as an
            // empty list.
            GH_IWriter chunk = writer.CreateChunk(name);
            chunk.SetInt32("Count", items.Count);
            for (int i = 0; i < items.Count; i++)
                items[i].Write(chunk.CreateChunk("Item", i));
        }

        public static List<T> ReadList<T>(GH_IReader reader, string name) where T : class, IGH_Goo, new()
        {
            GH_IReader chunk = reader.FindChunk(name);
            if (chunk == null)
                return null;
            List<T> items = new List<T>();
            for (int i = 0; i < chunk.GetInt32("Count"); i++)
            {
                T item = new T();
                item.Read(chunk.FindChunk("Item", i));
                items.Add(item);
            }
            return items;
        }

        public static void Write(GH_IWriter writer, string name, TB_HatchOption option)
        {
            if (option == null)
                return;
            GH_IWriter chunk = writer.CreateChunk(name);
            chunk.SetString("patternName", option.patternName());
            chunk.SetDouble("patternAngle", option.patternAngle());
            chunk.SetDouble("patternScale", option.patternScale());
            // The color is kept as an ARGB int; Color.FromArgb restores the channels but not a
            // color's name.
            chunk.SetInt32("patternColor", option.patternColor().ToArgb());
        }

        public static TB_HatchOption ReadHatchOption(GH_IReader reader, string name)
        {
            GH_IReader chunk = reader.FindChunk(name);
            if (chunk == null)
                return null;
            return new TB_HatchOption(chunk.GetString("patternName"), chunk.GetDouble("patternAngle"), chunk.GetDouble("patternScale"), Color.FromArgb(chunk.GetInt32("patternColor")));
        }

        public static void Write(GH_IWriter writer, string name, TB_TextOption option)
        {
            if (option == null)
                return;
            GH_IWriter chunk = writer.CreateChunk(name);
            // Only the font's name, size, style and unit are kept; the size is stored as a double
            // and comes back as a float.
            chunk.SetString("font", option.font().Name);
            chunk.SetDouble("size", option.font().Size);
            chunk.SetInt32("style", (int)option.font().Style);
            chunk.SetInt32("unit", (int)option.font().Unit);
            chunk.SetDouble("height", option.height());
        }

        public static TB_TextOption ReadTextOption(GH_IReader reader, string name)
        {
            GH_IReader chunk = reader.FindChunk(name);
            if (chunk == null)
                return null;
            Font font = new Font(chunk.GetString("font"), (float)chunk.GetDouble("size"), (FontStyle)chunk.GetInt32("style"), (GraphicsUnit)chunk.GetInt32("unit"));
            return new TB_TextOption(font, chunk.GetDouble("height"));
        }
    }
}
