// Stand-in for Grasshopper's document object bases (GH_InstanceDescription, GH_DocumentObject,
// GH_ActiveObject): names, identity, attributes, runtime messages and the WinForms context menus.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GH_IO.Serialization;
using Grasshopper.GUI;

namespace Grasshopper.Kernel
{
    public class GH_InstanceDescription : IGH_InstanceDescription
    {
        public GH_InstanceDescription()
        {
        }

        public GH_InstanceDescription(string name, string nickname, string description, string category, string subCategory)
        {
            Name = name;
            NickName = nickname;
            Description = description;
            Category = category;
            SubCategory = subCategory;
        }

        public GH_InstanceDescription(IGH_InstanceDescription other)
            : this(other.Name, other.NickName, other.Description, other.Category, other.SubCategory)
        {
        }

        public virtual string Name { get; set; }
        public virtual string NickName { get; set; }
        public virtual string Description { get; set; }
        public virtual string Category { get; set; }
        public virtual string SubCategory { get; set; }
        public Guid InstanceGuid { get; internal set; } = Guid.NewGuid();
    }

    public abstract class GH_DocumentObject : GH_InstanceDescription, IGH_DocumentObject
    {
        protected IGH_Attributes m_attributes;
        internal GH_Document m_document;

        protected GH_DocumentObject(IGH_InstanceDescription tag) : base(tag)
        {
        }

        protected GH_DocumentObject(string name, string nickname, string description, string category, string subCategory)
            : base(name, nickname, description, category, subCategory)
        {
        }

        protected GH_DocumentObject()
        {
        }

        public abstract Guid ComponentGuid { get; }
        protected virtual Bitmap Icon => null;
        public Bitmap Icon_24x24 => Icon;

        public IGH_Attributes Attributes
        {
            get
            {
                if (m_attributes == null)
                {
                    CreateAttributes();
                }
                return m_attributes;
            }
            set => m_attributes = value;
        }

        public abstract void CreateAttributes();

        public virtual GH_Document OnPingDocument() => m_document;

        public virtual void AddedToDocument(GH_Document document)
        {
        }

        public virtual void RemovedFromDocument(GH_Document document)
        {
        }

        public virtual void ExpireSolution(bool recompute)
        {
            m_document?.ExpireObject(this, recompute);
        }

        /// <summary>
        /// This is empty in this stub, so the preview cache is not cleared and the redraw argument
        /// is ignored; in Grasshopper this expires the object's preview and can redraw the
        /// viewports.
        /// </summary>
        public void ExpirePreview(bool redraw)
        {
        }

        /// <summary>
        /// This stub only appends the name to the document's UndoRecords list, or does nothing when
        /// the object has no document, and returns a fresh Guid that no undo record refers to;
        /// Grasshopper records a real undo event in the document.
        /// </summary>
        public Guid RecordUndoEvent(string name)
        {
            Guid id = Guid.NewGuid();
            m_document?.UndoRecords.Add(name);
            return id;
        }

        public virtual void Dispose()
        {
        }

        public virtual bool Write(GH_IWriter writer)
        {
            writer.SetGuid("InstanceGuid", InstanceGuid);
            writer.SetString("Name", Name);
            writer.SetString("NickName", NickName);
            writer.SetString("Description", Description);
            return true;
        }

        public virtual bool Read(GH_IReader reader)
        {
            InstanceGuid = reader.GetGuid("InstanceGuid");
            Name = reader.GetString("Name");
            NickName = reader.GetString("NickName");
            Description = reader.GetString("Description");
            return true;
        }

        public virtual bool AppendMenuItems(ToolStripDropDown menu)
        {
            Menu_AppendObjectName(menu);
            Menu_AppendSeparator(menu);
            Menu_AppendObjectHelp(menu);
            return true;
        }

        public ToolStripMenuItem Menu_AppendObjectName(ToolStripDropDown menu)
        {
            ToolStripMenuItem item = Menu_AppendItem(menu, NickName, null, true);
            item.ToolTipText = Name;
            return item;
        }

        public ToolStripMenuItem Menu_AppendObjectHelp(ToolStripDropDown menu)
        {
            // No click handler is attached, so choosing this item does nothing, unlike
            // Grasshopper, where the Help item opens the object's help.
            ToolStripMenuItem item = Menu_AppendItem(menu, "Help…", null, true);
            item.ToolTipText = Description;
            return item;
        }

        public static ToolStripSeparator Menu_AppendSeparator(ToolStripDropDown menu)
        {
            if (menu.Items.Count == 0 || menu.Items[menu.Items.Count - 1] is ToolStripSeparator)
            {
                return null;
            }
            ToolStripSeparator separator = new ToolStripSeparator();
            menu.Items.Add(separator);
            return separator;
        }

        public static ToolStripMenuItem Menu_AppendItem(ToolStripDropDown menu, string text) => Menu_AppendItem(menu, text, null, null, true, false);
        public static ToolStripMenuItem Menu_AppendItem(ToolStripDropDown menu, string text, EventHandler click) => Menu_AppendItem(menu, text, click, null, true, false);
        public static ToolStripMenuItem Menu_AppendItem(ToolStripDropDown menu, string text, EventHandler click, bool enabled) => Menu_AppendItem(menu, text, click, null, enabled, false);
        public static ToolStripMenuItem Menu_AppendItem(ToolStripDropDown menu, string text, EventHandler click, bool enabled, bool @checked) => Menu_AppendItem(menu, text, click, null, enabled, @checked);

        public static ToolStripMenuItem Menu_AppendItem(ToolStripDropDown menu, string text, EventHandler click, Image icon, bool enabled, bool @checked)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(text, icon);
            if (click != null)
            {
                item.Click += click;
            }
            item.Enabled = enabled;
            item.Checked = @checked;
            menu.Items.Add(item);
            return item;
        }

        public static GH_MenuTextBox Menu_AppendTextItem(ToolStripDropDown menu, string text, GH_MenuTextBox.KeyDownEventHandler keydown, GH_MenuTextBox.TextChangedEventHandler textchanged, bool enabled, int width, bool lockOnFocus)
        {
            GH_MenuTextBox box = new GH_MenuTextBox(menu, text, lockOnFocus);
            box.KeyDown += keydown;
            box.TextChanged += textchanged;
            box.Enabled = enabled;
            box.Width = width;
            return box;
        }

        public override string ToString() => string.Format("{0} ({1})", NickName, Name);
    }

    public abstract class GH_ActiveObject : GH_DocumentObject, IGH_ActiveObject
    {
        readonly Dictionary<GH_RuntimeMessageLevel, List<string>> m_messages = new Dictionary<GH_RuntimeMessageLevel, List<string>>();
        bool m_locked;
        internal bool m_expired = true;

        protected GH_ActiveObject(IGH_InstanceDescription tag) : base(tag)
        {
        }

        protected GH_ActiveObject(string name, string nickname, string description, string category, string subCategory)
            : base(name, nickname, description, category, subCategory)
        {
        }

        protected GH_ActiveObject()
        {
        }

        public virtual bool Locked
        {
            get => m_locked;
            set => m_locked = value;
        }

        public IList<string> RuntimeMessages(GH_RuntimeMessageLevel level) => m_messages.TryGetValue(level, out List<string> list) ? list.AsReadOnly() : (IList<string>)new string[0];

        public virtual void AddRuntimeMessage(GH_RuntimeMessageLevel level, string text)
        {
            if (!m_messages.TryGetValue(level, out List<string> list))
            {
                m_messages[level] = list = new List<string>();
            }
            if (!list.Contains(text))
            {
                list.Add(text);
            }
        }

        public virtual void ClearRuntimeMessages() => m_messages.Clear();

        public virtual void ClearData()
        {
            ClearRuntimeMessages();
            m_expired = true;
        }

        public abstract void CollectData();
        public abstract void ComputeData();

        public override bool Write(GH_IWriter writer)
        {
            writer.SetBoolean("Locked", Locked);
            return base.Write(writer);
        }

        public override bool Read(GH_IReader reader)
        {
            bool locked = false;
            if (reader.TryGetBoolean("Locked", ref locked))
            {
                Locked = locked;
            }
            return base.Read(reader);
        }

        public ToolStripMenuItem Menu_AppendEnableItem(ToolStripDropDown menu) =>
            Menu_AppendItem(menu, "Enabled", (s, e) => { RecordUndoEvent("Enable"); Locked = !Locked; ExpireSolution(true); }, true, !Locked);

        public ToolStripMenuItem Menu_AppendPreviewItem(ToolStripDropDown menu)
        {
            IGH_PreviewObject preview = this as IGH_PreviewObject;
            if (preview == null)
            {
                return null;
            }
            return Menu_AppendItem(menu, "Preview", (s, e) => { RecordUndoEvent("Preview"); preview.Hidden = !preview.Hidden; }, preview.IsPreviewCapable, !preview.Hidden);
        }

        public ToolStripMenuItem Menu_AppendBakeItem(ToolStripDropDown menu)
        {
            IGH_BakeAwareObject bake = this as IGH_BakeAwareObject;
            if (bake == null)
            {
                return null;
            }
            return Menu_AppendItem(menu, "Bake…", (s, e) => bake.BakeGeometry(Rhino.RhinoDoc.ActiveDoc, new List<Guid>()), bake.IsBakeCapable);
        }
    }
}
