// Stand-in for the CAD host's managed SDK (RhinoCommon): the model document with its object and
// layer tables, its undo records and the static events raised when the tables change.
using System;
using System.Collections;
using System.Collections.Generic;
using Rhino.Commands;
using Rhino.DocObjects;
using Rhino.DocObjects.Tables;
using Rhino.Geometry;

namespace Rhino
{
    public class DocumentOpenEventArgs : EventArgs
    {
        /// <summary>
        /// Merge and Reference are never set here, so both always read false; in RhinoCommon they
        /// follow how the file is being opened.
        /// </summary>
        public bool Merge { get; }
        public bool Reference { get; }
    }

    public partial class RhinoDoc
    {
        private readonly Stack<UndoRecord> m_undo = new Stack<UndoRecord>();
        private readonly Stack<UndoRecord> m_redo = new Stack<UndoRecord>();
        private UndoRecord m_recording;
        private uint m_undoSerial;

        public RhinoDoc()
        {
            Objects = new ObjectTable(this);
            Layers = new LayerTable(this);
            Layers.Add(new Layer { Name = "Default" });
        }

        public static RhinoDoc ActiveDoc { get; set; } = new RhinoDoc();

        public static event EventHandler<RhinoObjectEventArgs> AddRhinoObject;
        public static event EventHandler<RhinoObjectEventArgs> DeleteRhinoObject;
        public static event EventHandler<RhinoObjectEventArgs> UndeleteRhinoObject;
        public static event EventHandler<RhinoModifyObjectAttributesEventArgs> ModifyObjectAttributes;
        public static event EventHandler<LayerTableEventArgs> LayerTableEvent;
        public static event EventHandler<DocumentOpenEventArgs> EndOpenDocument;

        public ObjectTable Objects { get; }
        public LayerTable Layers { get; }
        public double ModelAbsoluteTolerance { get; set; } = 0.001;

        // Ids of the objects the user has picked; GetObject answers from this list.
        public List<Guid> SelectedObjects { get; } = new List<Guid>();

        public ObjectAttributes CreateDefaultAttributes()
        {
            return new ObjectAttributes { LayerIndex = Layers.CurrentLayerIndex };
        }

        public uint BeginUndoRecord(string description)
        {
            if (m_recording != null)
            {
                return 0;
            }
            m_recording = new UndoRecord { Serial = ++m_undoSerial };
            Command.RaiseUndoRedo(new UndoRedoEventArgs(UndoRedoEventArgs.Kind.BeginRecording));
            return m_recording.Serial;
        }

        public bool EndUndoRecord(uint undoRecordSerialNumber)
        {
            if (m_recording == null || undoRecordSerialNumber != m_recording.Serial)
            {
                return false;
            }
            m_undo.Push(m_recording);
            m_redo.Clear();
            m_recording = null;
            Command.RaiseUndoRedo(new UndoRedoEventArgs(UndoRedoEventArgs.Kind.EndRecording));
            return true;
        }

        // Reverses the last finished undo record; its changes raise the usual table events.
        public bool Undo()
        {
            return Step(m_undo, m_redo, UndoRedoEventArgs.Kind.BeginUndo, UndoRedoEventArgs.Kind.EndUndo, true);
        }

        public bool Redo()
        {
            return Step(m_redo, m_undo, UndoRedoEventArgs.Kind.BeginRedo, UndoRedoEventArgs.Kind.EndRedo, false);
        }

        private bool Step(Stack<UndoRecord> from, Stack<UndoRecord> to, UndoRedoEventArgs.Kind begin, UndoRedoEventArgs.Kind end, bool backwards)
        {
            if (m_recording != null || from.Count == 0)
            {
                return false;
            }
            UndoRecord record = from.Pop();
            Command.RaiseUndoRedo(new UndoRedoEventArgs(begin));
            for (int i = 0; i < record.Steps.Count; i++)
            {
                Action[] step = record.Steps[backwards ? record.Steps.Count - 1 - i : i];
                step[backwards ? 0 : 1]();
            }
            to.Push(record);
            Command.RaiseUndoRedo(new UndoRedoEventArgs(end));
            return true;
        }

        // Changes made while a record is open can be undone and redone.
        internal void Record(Action undo, Action redo)
        {
            m_recording?.Steps.Add(new[] { undo, redo });
        }

        private class UndoRecord
        {
            public uint Serial;
            public readonly List<Action[]> Steps = new List<Action[]>();
        }

        internal void OnAdd(RhinoObject obj) => AddRhinoObject?.Invoke(this, new RhinoObjectEventArgs(obj));
        internal void OnDelete(RhinoObject obj) => DeleteRhinoObject?.Invoke(this, new RhinoObjectEventArgs(obj));
        internal void OnUndelete(RhinoObject obj) => UndeleteRhinoObject?.Invoke(this, new RhinoObjectEventArgs(obj));
        internal void OnModify(RhinoModifyObjectAttributesEventArgs e) => ModifyObjectAttributes?.Invoke(this, e);
        internal void OnLayer(LayerTableEventArgs e) => LayerTableEvent?.Invoke(this, e);
    }
}

namespace Rhino.DocObjects.Tables
{
    public class ObjectTable : IEnumerable<RhinoObject>
    {
        private readonly RhinoDoc m_doc;
        private readonly List<RhinoObject> m_objects = new List<RhinoObject>();

        internal ObjectTable(RhinoDoc doc)
        {
            m_doc = doc;
        }

        public int Count => m_objects.FindAll(o => !o.IsDeleted).Count;

        // Live objects only; a deleted object is found again after Undelete.
        public RhinoObject Find(Guid objectId)
        {
            return m_objects.Find(o => o.Id == objectId && !o.IsDeleted);
        }

        // The geometry and attributes are copied; a fresh id is made unless the attributes carry an unused one.
        public Guid Add(GeometryBase geometry, ObjectAttributes attributes)
        {
            if (geometry == null || !geometry.IsValid)
            {
                return Guid.Empty;
            }
            ObjectAttributes attr = attributes == null ? m_doc.CreateDefaultAttributes() : attributes.Duplicate();
            if (attr.ObjectId == Guid.Empty || m_objects.Exists(o => o.Id == attr.ObjectId))
            {
                attr.ObjectId = Guid.NewGuid();
            }
            RhinoObject obj = new RhinoObject(m_doc, geometry.Duplicate(), attr);
            m_objects.Add(obj);
            m_doc.Record(() => Delete(obj, true), () => Undelete(obj));
            m_doc.OnAdd(obj);
            return obj.Id;
        }

        public bool Delete(Guid objectId, bool quiet) => Delete(Find(objectId), quiet);

        /// <summary>
        /// quiet is ignored here; in RhinoCommon, false lets a message box appear when the object
        /// cannot be deleted.
        /// </summary>
        public bool Delete(RhinoObject obj, bool quiet)
        {
            if (obj == null || obj.IsDeleted || obj.Document != m_doc)
            {
                return false;
            }
            obj.IsDeleted = true;
            m_doc.SelectedObjects.Remove(obj.Id);
            m_doc.Record(() => Undelete(obj), () => Delete(obj, true));
            m_doc.OnDelete(obj);
            return true;
        }

        public bool Undelete(RhinoObject obj)
        {
            if (obj == null || !obj.IsDeleted || obj.Document != m_doc)
            {
                return false;
            }
            obj.IsDeleted = false;
            m_doc.Record(() => Delete(obj, true), () => Undelete(obj));
            m_doc.OnUndelete(obj);
            return true;
        }

        // The object keeps its id; everything else is taken from newAttributes.
        public bool ModifyAttributes(RhinoObject obj, ObjectAttributes newAttributes, bool quiet)
        {
            // quiet is ignored here, as in Delete; in RhinoCommon, true turns off warning message
            // boxes.
            if (obj == null || obj.IsDeleted || newAttributes == null)
            {
                return false;
            }
            ObjectAttributes old = obj.Attributes;
            ObjectAttributes attr = newAttributes.Duplicate();
            attr.ObjectId = old.ObjectId;
            obj.Attributes = attr;
            m_doc.Record(() => ModifyAttributes(obj, old, true), () => ModifyAttributes(obj, attr, true));
            m_doc.OnModify(new RhinoModifyObjectAttributesEventArgs(attr));
            return true;
        }

        public IEnumerator<RhinoObject> GetEnumerator() => m_objects.FindAll(o => !o.IsDeleted).GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class LayerTable : IEnumerable<Layer>
    {
        private readonly RhinoDoc m_doc;
        private readonly List<Layer> m_layers = new List<Layer>();

        internal LayerTable(RhinoDoc doc)
        {
            m_doc = doc;
        }
        public Layer this[int index] => m_layers[index];

        public int CurrentLayerIndex { get; private set; }

        // Names are unique (case-insensitive); returns -1 on a clash or an empty name.
        public int Add(Layer layer)
        {
            if (layer == null || string.IsNullOrEmpty(layer.Name) || Find(layer.Name, true) >= 0)
            {
                return -1;
            }
            Layer copy = new Layer { Name = layer.Name, IsVisible = layer.IsVisible, Index = m_layers.Count };
            m_layers.Add(copy);
            m_doc.OnLayer(new LayerTableEventArgs());
            return copy.Index;
        }

        // Layers are never deleted here, so ignoreDeletedLayers changes nothing.
        public int Find(string layerName, bool ignoreDeletedLayers)
        {
            Layer found = m_layers.Find(l => string.Equals(l.Name, layerName, StringComparison.OrdinalIgnoreCase));
            return found == null ? -1 : found.Index;
        }

        public IEnumerator<Layer> GetEnumerator() => m_layers.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
