// Stand-in for the CAD host's managed SDK (RhinoCommon): document objects, their attributes,
// layers and the event arguments of the document's events.
using System;
using Rhino.Geometry;

namespace Rhino.DocObjects
{
    /// <summary>
    /// Values here run from 0 to 10. In RhinoCommon, ObjectType is a flags enum with bit values
    /// (Point 1, Curve 4, Surface 8, Brep 16, Mesh 32), so numeric casts or bitwise tests give
    /// other results.
    /// </summary>
    public enum ObjectType
    {
        None,
        Point,
        Curve,
        Surface,
        Brep,
        Mesh,
        Annotation,
        InstanceReference,
        Hatch,
        SubD,
        Extrusion,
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
        internal RhinoModifyObjectAttributesEventArgs(ObjectAttributes newAttributes)
        {
            NewAttributes = newAttributes;
        }

        public ObjectAttributes NewAttributes { get; }
    }

    public class LayerTableEventArgs : EventArgs
    {
        internal LayerTableEventArgs()
        {
        }
    }
}
