/*
 * Grasshopper text parameter for hatch pattern names. Its context menu shows the label "Set one
 * Hatch Pattern" and uses the inherited click handler. Prompting lists the pattern names of the
 * active Rhino document and stores a name only if the document's pattern table finds it.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using Grasshopper.Kernel.Parameters;

namespace Quavevia.Grasshopper
{
    public class TB_HatchPatternParam : global::Grasshopper.Kernel.Parameters.Param_String
    {
        public TB_HatchPatternParam() : base()
        {
            // Name is also the edit box title in Prompt_Singular.
            Name = "HatchPattern";
            NickName = "HchPat";
            Description = "Represents a list of hatch pattern names.";
            // Category and SubCategory choose where the parameter appears in the Grasshopper
            // toolbar.
            Category = "Params";
            SubCategory = "Geometry";
        }

        public override Guid ComponentGuid
        {
            get
            {
                // Saved definitions refer to this parameter by this Guid, so it must stay fixed.
                Guid result = new Guid("{32C369A8-45DE-4580-AF8F-0C22974E61D2}");
                GC.KeepAlive(this);
                return result;
            }
        }

        protected override ToolStripMenuItem Menu_CustomSingleValueItem()
        {
            string text = null;
            Image image = null;
            text = "Set one Hatch Pattern";
            image = null;
            // OnClickSelectValue comes from the base class; only the menu label differs.
            EventHandler clickHandler = OnClickSelectValue;
            ToolStripMenuItem result = new ToolStripMenuItem(text, image, clickHandler);
            return result;
        }


        // Offers the pattern names of the document's table; a name that is not in it is refused.
        protected override global::Grasshopper.Kernel.GH_GetterResult Prompt_Singular(ref global::Grasshopper.Kernel.Types.GH_String value)
        {
            // The table is read from Rhino.RhinoDoc.ActiveDoc on every prompt, so the list follows
            // whichever document is active at that moment.
            Rhino.DocObjects.Tables.HatchPatternTable patterns = Rhino.RhinoDoc.ActiveDoc.HatchPatterns;
            string text = null;
            // The first pattern's name pre-fills the box, so the table must hold at least one
            // pattern. A cancelled dialog and an unknown name both return cancel and leave value
            // unchanged.
            if (!Rhino.UI.Dialogs.ShowEditBox(Name, string.Join(", ", System.Linq.Enumerable.Select(patterns, p => p.Name)), patterns[0].Name, false, out text) || patterns.FindName(text) == null)
                return global::Grasshopper.Kernel.GH_GetterResult.cancel;
            // The stored text is the Name of the entry that FindName returned, not the raw text
            // that was typed.
            value = new global::Grasshopper.Kernel.Types.GH_String(patterns.FindName(text).Name);
            return global::Grasshopper.Kernel.GH_GetterResult.success;
        }

        protected override Bitmap Icon
        {
            get
            {
                var result = (Bitmap)LocalizedResources.ResourceManager.GetObject("HatchPatternParam");
                GC.KeepAlive(this);
                return result;
            }
        }
    }
}
