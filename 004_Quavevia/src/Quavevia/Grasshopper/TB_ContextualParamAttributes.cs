/*
 * Draws a generic contextual parameter on the canvas, and handles picking and tooltips for it.
 * Layout measures the owner's nickname to size a name box, places an icon box to its left, and
 * stores their union as Bounds, widened for a pointed right end. IsPickRegion turns those bounds
 * into an outline with ToHookShape, so it depends on Layout having run first. SetupTooltip builds
 * the title and a three-line description from the owner's name, nickname, count limits and prompt.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Grasshopper.Kernel;
using Grasshopper.GUI.Canvas;
using Grasshopper.GUI;
using Grasshopper.Kernel.Types;

namespace Quavevia.Grasshopper
{
    class TB_ContextualParamAttributes<T> : GH_Attributes<TB_ContextualParam<T>> where T : class, IGH_Goo
    {
        /// <summary>
        /// Set by Layout: the box where the nickname goes, starting at the pivot, 24 tall and at
        /// least 75 wide.
        /// </summary>
        RectangleF _nameBounds;
        /// <summary>
        /// Set by Layout: a 24 by 24 box just left of the pivot, moved by 1.5 right and 0.5 down
        /// after Bounds is computed.
        /// </summary>
        RectangleF _iconBounds;

        /// <summary>
        /// Both grips are reported, so the parameter takes wires on its left side and gives them on
        /// its right side.
        /// </summary>
        public override bool HasInputGrip
        {
            get { return true; }
        }

        public override bool HasOutputGrip
        {
            get { return true; }
        }

        public TB_ContextualParamAttributes(TB_ContextualParam<T> owner)
          : base(owner)
        {
        }

        protected override void Layout()
        {
            // Pivot is rounded to whole pixels and written back, so every box below starts on the
            // pixel grid.
            PointF pivot = Pivot = GH_Convert.ToPoint(Pivot);
            var font = GH_FontServer.StandardAdjusted;
            // A nickname measuring 40 gives 50, which the next line lifts to the 75 minimum; one
            // measuring 90 gives 100 and stays at 100.
            int width = GH_FontServer.StringWidth(Owner.NickName, font) + 10;
            width = Math.Max(width, 75);
            _iconBounds = new RectangleF(pivot.X - 24, pivot.Y, 24, 24);
            _nameBounds = new RectangleF(pivot.X, pivot.Y, width, 24);

            // With pivot (0,0) and width 75, the union spans -24..75 by 0..24. Inflate makes it
            // -25..76 by -1..25, and the extra 12 gives a Bounds 113 wide, whose right end holds
            // the tip.
            var baseRec = RectangleF.Union(_nameBounds, _iconBounds);
            baseRec.Inflate(1, 1);

            baseRec.Width += 12;
            Bounds = baseRec;
            // This shift happens after Bounds is set, so it moves only the icon inside the frame
            // and leaves the outer size unchanged.
            _iconBounds.Offset(1.5f, 0.5f);
            GC.KeepAlive(this);
        }

        public override bool IsPickRegion(PointF point)
        {
            if (!Bounds.Contains(point))
            {
                GC.KeepAlive(this);
                return false;
            }
    
            // Exclude the outer part of the hook.
            GraphicsPath pth = null;
            // The outline is built from the current Bounds with radius 3, so a point inside the
            // rectangle but in the corners cut away beside the tip returns false.
            pth = ToHookShape(Bounds, 3);
            bool result = pth.IsVisible(point);
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Builds a closed outline inside rec: rounded top-left and bottom-left corners, straight
        /// top and bottom edges, and a right end that narrows to a rounded point at half height.
        /// The three multipliers scale the radius into offsets. With height 26 and radius 3, the
        /// taper starts about 14.2 left of rec.Right (half height 13 plus 1.24), and the tip lies
        /// 2.12 left of rec.Right, spanning 2.12 above to 2.12 below the middle.
        /// </summary>
        public static GraphicsPath ToHookShape(RectangleF rec, float radius)
        {
            GraphicsPath pth = null;
            float r = radius;
            float n = (float)(radius * 0.7071099877357483);
            float p = (float)(radius * 0.2928900122642517);
            float a = (float)(radius * 0.4142099916934967);
            float b = rec.X;
            float x0 = (float)(b + r);
            float x2 = (float)(rec.Right - (double)(rec.Height / 2.0) - a);
            float x3 = (float)(rec.Right - (double)(rec.Height / 2.0) + p);
            float x5 = (float)(rec.Right - n);
            float y6 = rec.Y;
            float y7 = (float)(y6 + (double)p);
            float y3_2 = (float)(y6 + r);
            float y4 = (float)(y6 + (double)(rec.Height / 2.0) - n);
            float y5 = (float)(y6 + (double)(rec.Height / 2.0) + n);
            float y2 = (float)(rec.Bottom - r);
            float y7_2 = (float)(rec.Bottom - p);
            float y8 = rec.Bottom;

            // Each AppendArc call gets two points and a direction vector. The five calls go
            // top-left, top-right, tip, bottom of the taper, bottom-left, and CloseFigure joins
            // the end back to the start.
            pth = new GraphicsPath();
            // Left - Top
            var cnr = new PointF(x0, y6);
            var off = new PointF(b, y3_2);
            var vec = new SizeF(0, -1);
            GH_GraphicsUtil.AppendArc(off, cnr, vec, pth);
            // Top - Right
            var cnr_2 = new PointF(x3, y7);
            off = new PointF(x2, y6);
            vec = new SizeF(1, 0);
            GH_GraphicsUtil.AppendArc(off, cnr_2, vec, pth);
            // Right - Bottom
            var cnr_3 = new PointF(x5, y5);
            off = new PointF(x5, y4);
            vec = new SizeF(1, 1);
            GH_GraphicsUtil.AppendArc(off, cnr_3, vec, pth);
            // Bottom - Left
            var cnr_4 = new PointF(x2, y8);
            off = new PointF(x3, y7_2);
            vec = new SizeF(-1, 1);
            GH_GraphicsUtil.AppendArc(off, cnr_4, vec, pth);
            // Bottom Left
            var cnr_5 = new PointF(b, y2);
            off = new PointF(x0, y8);
            vec = new SizeF(-1, 0);
            GH_GraphicsUtil.AppendArc(off, cnr_5, vec, pth);
            // Close
            pth.CloseFigure();

            var result = pth;
            return result;
        }

        public override void SetupTooltip(PointF point, GH_TooltipDisplayEventArgs e)
        {
            string name = null;
            name = Owner.Name;
            string nickName = Owner.NickName;
            // Owner.Name must not be null, because Equals is called on it. When name and nickname
            // match by ordinal comparison, the title is the name alone; otherwise it reads "Name
            // (NickName)".
            if (name.Equals(nickName, StringComparison.Ordinal))
            {
                e.Title = Owner.Name;
            }
            else
            {
                string ownerNickName = Owner.NickName;
                string ownerName = Owner.Name;
                string titleFormat = "{0} ({1})";
                e.Title = string.Format(titleFormat, ownerName, ownerNickName);
            }
            e.Icon = Owner.Icon_24x24;
            e.Text = Owner.Description;
            string atMost = "unlimited";
            // An AtMost of exactly int.MaxValue is shown as "unlimited"; any smaller value is
            // shown as its number.
            if (Owner.AtMost < int.MaxValue)
            {
                int maxCount = Owner.AtMost;
                atMost = maxCount.ToString();
            }
            string imp = Owner.ImpliedPrompt;
            string promptLine = string.Format("Prompt: {0}", imp);
            string newLine1 = Environment.NewLine;
            string atMostLine = string.Format("At most: {0}", atMost);
            string newLine2 = Environment.NewLine;
            int atLeastValue = Owner.AtLeast;
            // The lines come out as at least, at most, then prompt. For AtLeast 1, no upper limit
            // and prompt "a curve", the text reads "At least: 1", "At most: unlimited", "Prompt: a
            // curve" on three lines.
            string header = string.Concat(string.Concat(string.Concat(string.Format("At least: {0}", atLeastValue), newLine2), atMostLine), newLine1);
            e.Description = string.Concat(header, promptLine);
            GC.KeepAlive(this);
        }
    }
}
