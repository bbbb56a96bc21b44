// Stand-in for Grasshopper's parameter bases (GH_Param<T>, GH_PersistentParam<T>,
// GH_PersistentGeometryParam<T>): data collected from wired sources or stored values, conversion
// to the parameter's type, data mapping, preview, menus and serialization.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GH_IO.Serialization;
using Grasshopper.Kernel.Attributes;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;

namespace Grasshopper.Kernel
{
    /// <summary>
    /// Parameters keep their data in a GH_Structure: CollectData rebuilds it from wired sources,
    /// converting each item to T, or from persistent values when nothing is wired, then applies
    /// Flatten or Graft. Conversion tries T's CastFrom, then the item's CastTo, then wraps raw
    /// values as goo and retries, recording an error and a null item when all fail. Sources written
    /// as Guids are read back into PendingSources to be linked later.
    /// </summary>
    internal interface IGH_ParamData
    {
        IGH_DocumentObject Owner { get; set; }
        List<Guid> PendingSources { get; }
        void ClearVolatile();
        void AppendVolatile(object data, GH_Path path);
        void SetPersistentValues(IEnumerable values);
    }

    public abstract class GH_Param<T> : GH_ActiveObject, IGH_Param, IGH_ParamData where T : class, IGH_Goo
    {
        protected GH_Structure<T> m_data = new GH_Structure<T>();
        readonly List<IGH_Param> m_sources = new List<IGH_Param>();
        readonly List<IGH_Param> m_recipients = new List<IGH_Param>();
        readonly List<Guid> m_pendingSources = new List<Guid>();

        protected GH_Param(IGH_InstanceDescription tag) : base(tag)
        {
        }

        protected GH_Param(IGH_InstanceDescription tag, GH_ParamAccess access) : base(tag)
        {
            Access = access;
        }

        protected GH_Param(string name, string nickname, string description, string category, string subCategory, GH_ParamAccess access)
            : base(name, nickname, description, category, subCategory)
        {
            Access = access;
        }

        public GH_ParamAccess Access { get; set; }
        public bool Optional { get; set; }
        public GH_DataMapping DataMapping { get; set; }
        public Type Type => typeof(T);
        public virtual string TypeName => TryInstantiate()?.TypeName ?? typeof(T).Name;
        public IList<IGH_Param> Sources => m_sources;
        public IList<IGH_Param> Recipients => m_recipients;
        public int SourceCount => m_sources.Count;
        public IGH_Structure VolatileData => m_data;
        internal IGH_DocumentObject m_owner;
        IGH_DocumentObject IGH_ParamData.Owner { get => m_owner; set => m_owner = value; }
        List<Guid> IGH_ParamData.PendingSources => m_pendingSources;

        public override GH_Document OnPingDocument() => m_document ?? (m_owner as GH_DocumentObject)?.OnPingDocument();

        public override void ExpireSolution(bool recompute)
        {
            if (m_owner is GH_DocumentObject owner)
            {
                owner.ExpireSolution(recompute);
            }
            else
            {
                base.ExpireSolution(recompute);
            }
        }

        public override void CreateAttributes()
        {
            m_attributes = new GH_LinkedParamAttributes(this, null);
        }

        public void AddSource(IGH_Param source)
        {
            if (m_sources.Contains(source))
            {
                return;
            }
            m_sources.Add(source);
            source.Recipients.Add(this);
        }

        public void RemoveAllSources()
        {
            foreach (IGH_Param source in m_sources)
            {
                source.Recipients.Remove(this);
            }
            m_sources.Clear();
        }

        protected virtual T InstantiateT() => (T)Activator.CreateInstance(typeof(T));

        T TryInstantiate()
        {
            try
            {
                return InstantiateT();
            }
            catch (Exception)
            {
                return null;
            }
        }

        protected T ConvertData(object data)
        {
            if (data == null || data is T)
            {
                return (T)data;
            }
            T target = TryInstantiate();
            if (target != null && target.CastFrom(data))
            {
                return target;
            }
            if (data is IGH_Goo goo)
            {
                T cast = null;
                if (goo.CastTo(ref cast) && cast != null)
                {
                    return cast;
                }
            }
            else if (GH_Convert.ToGoo(data) is IGH_Goo wrapped && !(wrapped is GH_ObjectWrapper))
            {
                return ConvertData(wrapped);
            }
            string from = data is IGH_Goo g ? g.TypeName : data.GetType().Name;
            AddRuntimeMessage(GH_RuntimeMessageLevel.Error, string.Format("Data conversion failed from {0} to {1}", from, TypeName));
            return null;
        }

        void IGH_ParamData.ClearVolatile() => m_data.Clear();
        void IGH_ParamData.AppendVolatile(object data, GH_Path path) => m_data.Append(ConvertData(data), path);
        void IGH_ParamData.SetPersistentValues(IEnumerable values) => SetPersistentValues(values);

        internal virtual void SetPersistentValues(IEnumerable values)
        {
            throw new InvalidOperationException(Name + " does not hold values of its own");
        }

        public override void ClearData()
        {
            base.ClearData();
            m_data.Clear();
        }

        public override void CollectData()
        {
            m_data = new GH_Structure<T>();
            if (SourceCount > 0)
            {
                CollectVolatileData_FromSources();
            }
            else
            {
                CollectVolatileData_Custom();
            }
            if (DataMapping == GH_DataMapping.Flatten)
            {
                GH_Structure<T> flat = new GH_Structure<T>();
                flat.AppendRange(m_data, new GH_Path(0));
                m_data = flat;
            }
            else if (DataMapping == GH_DataMapping.Graft)
            {
                GH_Structure<T> graft = new GH_Structure<T>();
                foreach (GH_Path path in m_data.Paths)
                {
                    List<T> branch = m_data[path];
                    for (int i = 0; i < branch.Count; i++)
                    {
                        graft.Append(branch[i], path.AppendElement(i));
                    }
                }
                m_data = graft;
            }
            OnVolatileDataCollected();
        }

        public override void ComputeData()
        {
        }

        protected virtual void CollectVolatileData_FromSources()
        {
            foreach (IGH_Param source in m_sources)
            {
                IGH_Structure data = source.VolatileData;
                foreach (GH_Path path in data.Paths)
                {
                    List<T> branch = m_data.EnsurePath(path);
                    foreach (object item in data.get_Branch(path))
                    {
                        branch.Add(ConvertData(item));
                    }
                }
            }
        }

        protected virtual void CollectVolatileData_Custom()
        {
        }

        public virtual void OnVolatileDataCollected()
        {
        }

        public override bool AppendMenuItems(ToolStripDropDown menu)
        {
            Menu_AppendObjectName(menu);
            Menu_AppendPreviewItem(menu);
            Menu_AppendSeparator(menu);
            // Only Flatten and Graft are offered; Grasshopper's parameter menu also has Reverse
            // and Simplify.
            Menu_AppendItem(menu, "Flatten", (s, e) => ToggleMapping(GH_DataMapping.Flatten), true, DataMapping == GH_DataMapping.Flatten);
            Menu_AppendItem(menu, "Graft", (s, e) => ToggleMapping(GH_DataMapping.Graft), true, DataMapping == GH_DataMapping.Graft);
            Menu_AppendSeparator(menu);
            AppendAdditionalMenuItems(menu);
            Menu_AppendSeparator(menu);
            Menu_AppendObjectHelp(menu);
            return true;
        }

        void ToggleMapping(GH_DataMapping mapping)
        {
            RecordUndoEvent("Data Mapping");
            DataMapping = DataMapping == mapping ? GH_DataMapping.None : mapping;
            ExpireSolution(true);
        }

        public virtual void AppendAdditionalMenuItems(ToolStripDropDown menu)
        {
        }

        public void Preview_DrawWires(IGH_PreviewArgs args)
        {
            GH_PreviewWireArgs wireArgs = new GH_PreviewWireArgs(args.Display, args.WireColour, args.DefaultCurveThickness);
            foreach (IGH_PreviewData item in m_data.OfType<IGH_PreviewData>())
            {
                item.DrawViewportWires(wireArgs);
            }
        }

        public void Preview_DrawMeshes(IGH_PreviewArgs args)
        {
            GH_PreviewMeshArgs meshArgs = new GH_PreviewMeshArgs(args.Display);
            foreach (IGH_PreviewData item in m_data.OfType<IGH_PreviewData>())
            {
                item.DrawViewportMeshes(meshArgs);
            }
        }

        public BoundingBox Preview_ComputeClippingBox()
        {
            BoundingBox box = BoundingBox.Empty;
            foreach (IGH_Goo item in m_data)
            {
                BoundingBox b = item is IGH_PreviewData p ? p.ClippingBox : item is IGH_GeometricGoo g ? g.Boundingbox : BoundingBox.Empty;
                if (b.IsValid)
                {
                    box.Union(b);
                }
            }
            return box;
        }

        public override bool Write(GH_IWriter writer)
        {
            writer.SetInt32("Access", (int)Access);
            writer.SetBoolean("Optional", Optional);
            writer.SetInt32("Mapping", (int)DataMapping);
            writer.SetInt32("SourceCount", SourceCount);
            for (int i = 0; i < SourceCount; i++)
            {
                writer.SetGuid("Source" + i, m_sources[i].InstanceGuid);
            }
            return base.Write(writer);
        }

        public override bool Read(GH_IReader reader)
        {
            Access = (GH_ParamAccess)reader.GetInt32("Access");
            Optional = reader.GetBoolean("Optional");
            DataMapping = (GH_DataMapping)reader.GetInt32("Mapping");
            m_pendingSources.Clear();
            int count = reader.GetInt32("SourceCount");
            for (int i = 0; i < count; i++)
            {
                m_pendingSources.Add(reader.GetGuid("Source" + i));
            }
            return base.Read(reader);
        }
    }

    public abstract class GH_PersistentParam<T> : GH_Param<T> where T : class, IGH_Goo
    {
        GH_Structure<T> m_persistent = new GH_Structure<T>();

        protected GH_PersistentParam(IGH_InstanceDescription tag) : base(tag, GH_ParamAccess.item)
        {
        }

        protected GH_PersistentParam(IGH_InstanceDescription tag, bool bIsListParam) : base(tag, bIsListParam ? GH_ParamAccess.list : GH_ParamAccess.item)
        {
        }

        protected GH_PersistentParam(string name, string nickname, string description, string category, string subCategory)
            : base(name, nickname, description, category, subCategory, GH_ParamAccess.item)
        {
        }

        public GH_Structure<T> PersistentData => m_persistent;

        public void SetPersistentData(params object[] values) => SetPersistentValues(values);

        public void AddPersistentData(T data) => m_persistent.Append(data);

        internal override void SetPersistentValues(IEnumerable values)
        {
            m_persistent.Clear();
            foreach (object value in values)
            {
                m_persistent.Append(ConvertData(value));
            }
        }

        protected override void CollectVolatileData_Custom()
        {
            m_data = m_persistent.Duplicate();
        }

        /// <summary>
        /// Grasshopper declares this abstract, and each parameter type prompts in its own way,
        /// often by picking in Rhino; here one line of text is read, and when it parses as the Guid
        /// of an object in the active document, that object's geometry is converted instead and the
        /// Guid is stored as ReferenceID.
        /// </summary>
        protected virtual GH_GetterResult Prompt_Singular(ref T value)
        {
            if (!Rhino.UI.Dialogs.ShowEditBox(Name, "Enter a value", null, false, out string text))
            {
                return GH_GetterResult.cancel;
            }
            object source = text;
            if (Guid.TryParse(text, out Guid id) && Rhino.RhinoDoc.ActiveDoc?.Objects.Find(id) is Rhino.DocObjects.RhinoObject obj)
            {
                source = obj.Geometry;
            }
            value = ConvertData(source);
            if (value is IGH_GeometricGoo geo && source != (object)text)
            {
                geo.ReferenceID = id;
            }
            return value == null ? GH_GetterResult.cancel : GH_GetterResult.success;
        }

        protected virtual ToolStripMenuItem Menu_CustomSingleValueItem() => new ToolStripMenuItem("Set one " + TypeName, null, OnClickSelectValue);

        protected void OnClickSelectValue(object sender, EventArgs e)
        {
            T value = null;
            if (Prompt_Singular(ref value) == GH_GetterResult.success)
            {
                RecordUndoEvent("Set " + TypeName);
                m_persistent.Clear();
                m_persistent.Append(value);
                ExpireSolution(true);
            }
        }

        public override void AppendAdditionalMenuItems(ToolStripDropDown menu)
        {
            ToolStripMenuItem single = Menu_CustomSingleValueItem();
            if (single != null)
            {
                menu.Items.Add(single);
            }
            Menu_AppendItem(menu, "Clear values", (s, e) => { RecordUndoEvent("Clear"); m_persistent.Clear(); ExpireSolution(true); }, !m_persistent.IsEmpty);
            Menu_AppendItem(menu, "Internalise data", (s, e) => { RecordUndoEvent("Internalise"); m_persistent = m_data.Duplicate(); RemoveAllSources(); ExpireSolution(true); }, SourceCount > 0);
        }

        public override bool Write(GH_IWriter writer)
        {
            GH_IWriter data = writer.CreateChunk("PersistentData");
            int n = 0;
            foreach (GH_Path path in m_persistent.Paths)
            {
                foreach (T item in m_persistent[path])
                {
                    GH_IWriter chunk = data.CreateChunk("Item", n++);
                    chunk.SetString("Path", path.ToString());
                    chunk.SetString("Type", item?.GetType().FullName);
                    item?.Write(chunk);
                }
            }
            data.SetInt32("Count", n);
            return base.Write(writer);
        }

        public override bool Read(GH_IReader reader)
        {
            m_persistent.Clear();
            GH_IReader data = reader.FindChunk("PersistentData");
            if (data != null)
            {
                for (int i = 0; i < data.GetInt32("Count"); i++)
                {
                    GH_IReader chunk = data.FindChunk("Item", i);
                    string typeName = chunk.GetString("Type");
                    T item = null;
                    if (typeName != null)
                    {
                        Type type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(typeName)).FirstOrDefault(t => t != null);
                        item = (T)Activator.CreateInstance(type);
                        item.Read(chunk);
                    }
                    m_persistent.Append(item, GH_Path.Parse(chunk.GetString("Path")));
                }
            }
            return base.Read(reader);
        }
    }

    public abstract class GH_PersistentGeometryParam<T> : GH_PersistentParam<T> where T : class, IGH_GeometricGoo
    {
        protected GH_PersistentGeometryParam(IGH_InstanceDescription tag) : base(tag)
        {
        }

        protected GH_PersistentGeometryParam(IGH_InstanceDescription tag, bool bIsListParam) : base(tag, bIsListParam)
        {
        }

        public override void OnVolatileDataCollected()
        {
            foreach (T item in m_data)
            {
                if (item != null && item.IsReferencedGeometry && !item.IsGeometryLoaded)
                {
                    item.LoadGeometry();
                }
            }
        }

        /// <summary>
        /// These members match IGH_PreviewObject and IGH_BakeAwareObject, which Grasshopper's class
        /// implements, but this class does not declare them, so a cast to either interface fails
        /// here.
        /// </summary>
        public bool Hidden { get; set; }
        public bool IsPreviewCapable => true;
        public void DrawViewportWires(IGH_PreviewArgs args) => Preview_DrawWires(args);
        public void DrawViewportMeshes(IGH_PreviewArgs args) => Preview_DrawMeshes(args);
        public bool IsBakeCapable => !m_data.IsEmpty;
        public void BakeGeometry(Rhino.RhinoDoc doc, List<Guid> obj_ids) => BakeGeometry(doc, null, obj_ids);

        public void BakeGeometry(Rhino.RhinoDoc doc, Rhino.DocObjects.ObjectAttributes att, List<Guid> obj_ids)
        {
            foreach (IGH_BakeAwareData item in m_data.OfType<IGH_BakeAwareData>())
            {
                if (item.BakeGeometry(doc, att ?? doc.CreateDefaultAttributes(), out Guid id))
                {
                    obj_ids.Add(id);
                }
            }
        }
    }
}
