// Stand-in for the CAD host's managed SDK (RhinoCommon): document objects, their attributes,
// layers and the event arguments of the document's events.
using System;
using Rhino.Geometry;

namespace Rhino.DocObjects
{
    [Flags]
    public enum ObjectType : uint
    {
        None = 0,
        Point = 1,
        Curve = 4,
        Surface = 8,
        Brep = 0x10,
        Mesh = 0x20,
        Annotation = 0x200,
        InstanceReference = 0x1000,
        Hatch = 0x10000,
        SubD = 0x40000,
        Extrusion = 0x40000000,
        AnyObject = 0xFFFFFFFF,
    }

    public class ObjectAttributes
    {
        public Guid ObjectId { get; set; }
        public string Name { get; set; }
        public int LayerIndex { get; set; }

        public ObjectAttributes Duplicate()
        {
            ObjectAttributes copy = (ObjectAttributes)MemberwiseClone();
            return copy;
        }
    }

    public class RhinoObject
    {
        internal RhinoObject(RhinoDoc doc, GeometryBase geometry, ObjectAttributes attributes)
        {
            Document = doc;
            Geometry = geometry;
            Attributes = attributes;
        }

        public Guid Id => Attributes.ObjectId;
        public RhinoDoc Document { get; }
        public GeometryBase Geometry { get; internal set; }
        public ObjectAttributes Attributes { get; internal set; }
        public ObjectType ObjectType => Geometry == null ? ObjectType.None : Geometry.ObjectType;
        public bool IsDeleted { get; internal set; }
        // Objects of the open model itself; worksession reference models would have other numbers.
        public uint WorksessionReferenceSerialNumber => 0;
    }

    public class Layer
    {
        public string Name { get; set; }
        public int Index { get; internal set; } = -1;
        public bool IsVisible { get; set; } = true;
    }

    public class RhinoObjectEventArgs : EventArgs
    {
        internal RhinoObjectEventArgs(RhinoObject obj)
        {
            TheObject = obj;
        }

        public RhinoObject TheObject { get; }
    }

    public class RhinoModifyObjectAttributesEventArgs : EventArgs
    {
        internal RhinoModifyObjectAttributesEventArgs(RhinoObject obj, ObjectAttributes oldAttributes, ObjectAttributes newAttributes)
        {
            RhinoObject = obj;
            OldAttributes = oldAttributes;
            NewAttributes = newAttributes;
        }

        public RhinoObject RhinoObject { get; }
        public ObjectAttributes OldAttributes { get; }
        public ObjectAttributes NewAttributes { get; }
    }

    public enum LayerTableEventType
    {
        Added = 0,
    }

    public class LayerTableEventArgs : EventArgs
    {
        internal LayerTableEventArgs(RhinoDoc doc, LayerTableEventType eventType, int layerIndex, Layer oldState)
        {
            Document = doc;
            EventType = eventType;
            LayerIndex = layerIndex;
            OldState = oldState;
        }

        public RhinoDoc Document { get; }
        public LayerTableEventType EventType { get; }
        public int LayerIndex { get; }
        public Layer OldState { get; }
    }
}
