// Stand-in for the CAD host's managed SDK (RhinoCommon): base of every geometry object and points.
using System.Collections.Generic;
using Rhino.DocObjects;

namespace Rhino.Geometry
{
    public abstract class GeometryBase
    {
        private Dictionary<string, string> m_userStrings = new Dictionary<string, string>();

        public abstract ObjectType ObjectType { get; }
        public virtual bool IsValid => GetBoundingBox(true).IsValid;

        public string GetUserString(string key)
        {
            string value;
            return key != null && m_userStrings.TryGetValue(key, out value) ? value : null;
        }

        // A null or empty value removes the key.
        public bool SetUserString(string key, string value)
        {
            if (string.IsNullOrEmpty(key))
            {
                return false;
            }
            if (string.IsNullOrEmpty(value))
            {
                m_userStrings.Remove(key);
            }
            else
            {
                m_userStrings[key] = value;
            }
            return true;
        }

        public abstract BoundingBox GetBoundingBox(bool accurate);

        // Deep copy, user strings included.
        public GeometryBase Duplicate()
        {
            GeometryBase copy = DuplicateShape();
            copy.m_userStrings = new Dictionary<string, string>(m_userStrings);
            return copy;
        }

        protected abstract GeometryBase DuplicateShape();
    }

    public class Point : GeometryBase
    {
        public Point(Point3d location)
        {
            Location = location;
        }

        public Point3d Location { get; set; }
        public override ObjectType ObjectType => ObjectType.Point;
        public override BoundingBox GetBoundingBox(bool accurate) => new BoundingBox(Location, Location);

        protected override GeometryBase DuplicateShape() => new Point(Location);
        public override string ToString() => Location.ToString();
    }

    // A text placed in the model: its text and insertion plane.
    public class TextEntity : GeometryBase
    {
        public string PlainText { get; set; }
        public Plane Plane { get; set; }
        public override ObjectType ObjectType => ObjectType.Annotation;
        /// <summary>
        /// The box is only the insertion point, unlike RhinoCommon, where a text's box covers the
        /// extent of its glyphs.
        /// </summary>
        public override BoundingBox GetBoundingBox(bool accurate) => new BoundingBox(Plane.Origin, Plane.Origin);

        protected override GeometryBase DuplicateShape() => new TextEntity { PlainText = PlainText, Plane = Plane };
        public override string ToString() => PlainText;
    }

    /// <summary>
    /// Empty in this stub, while RhinoCommon's SpaceMorph declares an abstract point-morph method
    /// and tolerance settings.
    /// </summary>
    public abstract class SpaceMorph
    {
    }
}
