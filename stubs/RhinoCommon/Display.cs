// Stand-in for the CAD host's managed SDK (RhinoCommon): viewport drawing, kept as a list of the
// draw calls made.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Rhino.Geometry;

namespace Rhino.Display
{
    public class DrawCall
    {
        internal DrawCall(string name, params object[] arguments)
        {
            Name = name;
            Arguments = arguments;
        }

        public string Name { get; }
        public object[] Arguments { get; }
        public override string ToString() => Name + "(" + string.Join("; ", Arguments.Select(a => a is Color c ? c.Name : a?.ToString())) + ")";
    }

    public class DisplayPipeline
    {
        /// <summary>
        /// This list is not part of the host's pipeline. Nothing is drawn here, so drawing can be
        /// checked only through these recorded calls.
        /// </summary>
        public List<DrawCall> Calls { get; } = new List<DrawCall>();

        public void DrawBox(BoundingBox box, Color color, int thickness)
        {
            Calls.Add(new DrawCall("DrawBox", box, color, thickness));
        }

        public void DrawLines(IEnumerable<Line> lines, Color color)
        {
            Calls.Add(new DrawCall("DrawLines", string.Join(" ", lines.Select(l => "(" + l + ")")), color));
        }
    }
}
