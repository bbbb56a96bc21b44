// Stand-in for Grasshopper's canvas-side helpers: object attributes (bounds, pivot, layout,
// picking, tooltips, double clicks), the font server, conversions, the menu text box and the canvas text input box,
// answered from the host's edit box answers.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;
using Grasshopper.GUI;
using Grasshopper.GUI.Canvas;
using Grasshopper.Kernel.Types;

namespace Grasshopper.Kernel
{
    /// <summary>
    /// Canvas-side helpers that plug-in code builds on: attributes keep a pivot and bounds, lay
    /// themselves out and, for components, stack each parameter's pivot in rows; the font server
    /// measures text through a one-pixel bitmap; conversions turn raw values into goo or geometry;
    /// and the menu and canvas text boxes pass edits back through events or
    /// HandleTextInputAccepted.
    /// </summary>
    public interface IGH_Attributes
    {
        PointF Pivot { get; set; }
        IGH_Attributes Parent { get; set; }
        void PerformLayout();
        void ExpireLayout();
        void SetupTooltip(PointF point, GH_TooltipDisplayEventArgs e);
        void RenderToCanvas(GH_Canvas canvas, GH_CanvasChannel channel);
        GH_ObjectResponse RespondToMouseDoubleClick(GH_Canvas sender, GH_CanvasMouseEvent e);
    }

    public abstract class GH_Attributes<T> : IGH_Attributes where T : IGH_DocumentObject
    {
        protected GH_Attributes(T owner)
        {
            Owner = owner;
        }

        public T Owner { get; }
        public IGH_Attributes Parent { get; set; }
        public RectangleF Bounds { get; set; }
        public PointF Pivot { get; set; }
        public virtual bool HasInputGrip => true;
        public virtual bool HasOutputGrip => true;

        protected virtual void Layout()
        {
            Bounds = new RectangleF(Pivot, new SizeF(50, 20));
        }

        public void PerformLayout() => Layout();

        public virtual void ExpireLayout()
        {
            Parent?.ExpireLayout();
        }

        public virtual bool IsPickRegion(PointF point) => Bounds.Contains(point);

        public void RenderToCanvas(GH_Canvas canvas, GH_CanvasChannel channel) => Render(canvas, canvas.Graphics, channel);

        public virtual GH_ObjectResponse RespondToMouseDoubleClick(GH_Canvas sender, GH_CanvasMouseEvent e) => GH_ObjectResponse.Ignore;

        protected virtual void Render(GH_Canvas canvas, Graphics graphics, GH_CanvasChannel channel)
        {
            if (channel == GH_CanvasChannel.Objects)
            {
                graphics.DrawRectangle(Pens.Black, Bounds.X, Bounds.Y, Bounds.Width, Bounds.Height);
                graphics.DrawString(Owner.NickName ?? "", GH_FontServer.Standard, Brushes.Black, Bounds.Location);
            }
        }

        public virtual void SetupTooltip(PointF point, GH_TooltipDisplayEventArgs e)
        {
            e.Title = string.Format("{0} ({1})", Owner.Name, Owner.NickName);
            e.Text = Owner.Description;
        }
    }

    public static class GH_FontServer
    {
        public static Font Standard { get; } = new Font(FontFamily.GenericSansSerif, 8.0f);
        public static Font StandardAdjusted { get; } = new Font(FontFamily.GenericSansSerif, 8.0f);
        public static Font StandardItalic { get; } = new Font(FontFamily.GenericSansSerif, 8.0f, FontStyle.Italic);
        public static Font Console { get; } = new Font(FontFamily.GenericMonospace, 8.0f);

        public static int StringWidth(string text, Font font)
        {
            if (string.IsNullOrEmpty(text))
            {
                return 0;
            }
            using (Bitmap bitmap = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                return (int)Math.Ceiling(g.MeasureString(text, font).Width);
            }
        }
    }

    public static class GH_Convert
    {
        public static Point ToPoint(PointF point) => new Point((int)Math.Round(point.X), (int)Math.Round(point.Y));

        public static Rectangle ToRectangle(RectangleF rec) => Rectangle.Round(rec);

        public static bool ToInt32(object data, out int value, GH_Conversion conversion)
        {
            value = 0;
            switch (data)
            {
                case int i:
                    value = i;
                    return true;
                case double d when conversion != GH_Conversion.Primary:
                    value = (int)Math.Round(d);
                    return true;
                case string s:
                    if (int.TryParse(s.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
                    {
                        return true;
                    }
                    if (conversion != GH_Conversion.Primary && double.TryParse(s.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out double n))
                    {
                        value = (int)Math.Round(n);
                        return true;
                    }
                    return false;
                case IGH_Goo goo:
                    GH_Integer cast = new GH_Integer();
                    if (cast.CastFrom(goo))
                    {
                        value = cast.Value;
                        return true;
                    }
                    return false;
            }
            return false;
        }

        // The geometry object behind a value: curves for lines, polylines, circles and arcs.
        public static Rhino.Geometry.GeometryBase ToGeometryBase(object data)
        {
            switch (data is IGH_Goo goo ? goo.ScriptVariable() : data)
            {
                case Rhino.Geometry.GeometryBase g:
                    return g;
                case Rhino.Geometry.Point3d p:
                    return new Rhino.Geometry.Point(p);
                case Rhino.Geometry.Line l:
                    return new Rhino.Geometry.LineCurve(l);
                case Rhino.Geometry.Polyline pl:
                    return new Rhino.Geometry.PolylineCurve(pl);
                case Rhino.Geometry.Circle c:
                    return new Rhino.Geometry.ArcCurve(c);
                case Rhino.Geometry.Arc a:
                    return new Rhino.Geometry.ArcCurve(a);
            }
            return null;
        }

        public static IGH_Goo ToGoo(object data)
        {
            switch (data)
            {
                case null:
                    return null;
                case IGH_Goo goo:
                    return goo;
                case string s:
                    return new GH_String(s);
                case int i:
                    return new GH_Integer(i);
                case double d:
                    return new GH_Number(d);
                case bool b:
                    return new GH_Boolean(b);
                case Color c:
                    return new GH_Colour(c);
                case Rhino.Geometry.Point3d p:
                    return new GH_Point(p);
                case Rhino.Geometry.Vector3d v:
                    return new GH_Vector(v);
                case Rhino.Geometry.Line l:
                    return new GH_Line(l);
                case Rhino.Geometry.Plane pl:
                    return new GH_Plane(pl);
                case Rhino.Geometry.Circle ci:
                    return new GH_Circle(ci);
                case Rhino.Geometry.Polyline pl:
                    return new GH_Curve(new Rhino.Geometry.PolylineCurve(pl));
                case Rhino.Geometry.Curve cu:
                    return new GH_Curve(cu);
                case Rhino.Geometry.Brep br:
                    return new GH_Brep(br);
                case Rhino.Geometry.Mesh m:
                    return new GH_Mesh(m);
            }
            return new GH_ObjectWrapper(data);
        }
    }
}

namespace Grasshopper.Kernel.Attributes
{
    public class GH_LinkedParamAttributes : GH_Attributes<IGH_Param>
    {
        public GH_LinkedParamAttributes(IGH_Param param, IGH_Attributes parent) : base(param)
        {
            Parent = parent;
        }
    }

    public class GH_ComponentAttributes : GH_Attributes<IGH_Component>
    {
        public GH_ComponentAttributes(IGH_Component owner) : base(owner)
        {
        }

        protected override void Layout()
        {
            GH_Component c = (GH_Component)Owner;
            int rows = Math.Max(1, Math.Max(c.Params.Input.Count, c.Params.Output.Count));
            // Every component here is 124 wide and 20 high per row of its longer parameter list,
            // so three inputs and one output give 124 by 60; Grasshopper's own layout sizes the
            // box from the measured widths of the parameter names.
            Bounds = new RectangleF(Pivot, new SizeF(24 + 2 * 50, rows * 20));
            for (int i = 0; i < c.Params.Input.Count; i++)
            {
                c.Params.Input[i].Attributes.Pivot = new PointF(Pivot.X, Pivot.Y + i * 20);
                c.Params.Input[i].Attributes.PerformLayout();
            }
            for (int i = 0; i < c.Params.Output.Count; i++)
            {
                c.Params.Output[i].Attributes.Pivot = new PointF(Pivot.X + 74, Pivot.Y + i * 20);
                c.Params.Output[i].Attributes.PerformLayout();
            }
        }

        public override void ExpireLayout() => Layout();
    }
}

namespace Grasshopper.GUI
{
    public class GH_CanvasMouseEvent
    {
        public GH_CanvasMouseEvent(PointF canvasLocation)
        {
            CanvasLocation = canvasLocation;
        }

        public PointF CanvasLocation { get; }
    }

    public class GH_TooltipDisplayEventArgs : EventArgs
    {
        public string Title { get; set; }
        public string Text { get; set; }
        public string Description { get; set; }
        public Bitmap Icon { get; set; }
    }

    public static class GH_GraphicsUtil
    {
        public static void AppendArc(PointF start, PointF end, SizeF startDirection, GraphicsPath path)
        {
            float dx = end.X - start.X;
            float dy = end.Y - start.Y;
            float len2 = startDirection.Width * startDirection.Width + startDirection.Height * startDirection.Height;
            float t = len2 > 0 ? (dx * startDirection.Width + dy * startDirection.Height) / len2 : 0;
            PointF corner = new PointF(start.X + startDirection.Width * t, start.Y + startDirection.Height * t);
            const float k = 0.5523f;
            PointF c1 = new PointF(start.X + (corner.X - start.X) * k, start.Y + (corner.Y - start.Y) * k);
            PointF c2 = new PointF(end.X + (corner.X - end.X) * k, end.Y + (corner.Y - end.Y) * k);
            path.AddBezier(start, c1, c2, end);
        }
    }

    public class GH_MenuTextBox
    {
        public delegate void KeyDownEventHandler(GH_MenuTextBox sender, KeyEventArgs e);
        public delegate void TextChangedEventHandler(GH_MenuTextBox sender, string newText);

        readonly ToolStripDropDown m_menu;
        readonly ToolStripTextBox m_item;

        public GH_MenuTextBox(ToolStripDropDown menu, string text, bool lockOnFocus)
        {
            m_menu = menu;
            m_item = new ToolStripTextBox { Text = text, Tag = this };
            m_item.KeyDown += (s, e) => KeyDown?.Invoke(this, e);
            m_item.TextChanged += (s, e) => TextChanged?.Invoke(this, m_item.Text);
            menu.Items.Add(m_item);
        }

        public event KeyDownEventHandler KeyDown;
        public event TextChangedEventHandler TextChanged;

        public string Text
        {
            get => m_item.Text;
            set => m_item.Text = value;
        }

        public bool Enabled
        {
            get => m_item.Enabled;
            set => m_item.Enabled = value;
        }

        public int Width
        {
            get => m_item.Width;
            set => m_item.Width = value;
        }

        public void PressKey(Keys key) => KeyDown?.Invoke(this, new KeyEventArgs(key));

        public void CloseEntireMenuStructure()
        {
            ToolStripDropDown menu = m_menu;
            while (menu.OwnerItem?.Owner is ToolStripDropDown parent)
            {
                menu = parent;
            }
            menu.Close();
        }
    }
}

namespace Grasshopper.GUI.Base
{
    public abstract class GH_TextBoxInputBase
    {
        public Rectangle Bounds { get; set; }
        public Font Font { get; set; }

        protected abstract void HandleTextInputAccepted(string text);

        public void ShowTextInputBox(GH_Canvas canvas, string content, bool selectContent, bool limitToBoundary, Matrix transform)
        {
            // Grasshopper places an editable text box over the canvas at Bounds, but this stub
            // opens a Rhino edit box and ignores canvas, selectContent, limitToBoundary and
            // transform; only an accepted edit reaches HandleTextInputAccepted.
            if (Rhino.UI.Dialogs.ShowEditBox("Text", "", content, false, out string text))
            {
                HandleTextInputAccepted(text);
            }
        }
    }
}

namespace Grasshopper.GUI.HTML
{
    // The plug-ins open this namespace but call nothing in it.
    internal static class GH_HtmlFormatter
    {
    }
}

namespace Grasshopper.Kernel.Geometry
{
    // The plug-ins open this namespace but call nothing in it.
    internal static class GH_GeometryUtil
    {
    }
}
