using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Grasshopper.Kernel;
using Quavevia.Grasshopper.Types;
using Rhino.Input;

namespace Quavevia.Grasshopper
{
    public abstract partial class TB_ContextualParam<T>
    {
        // The classes the class filter offers; bit i of AllowedClassSetMask stands for entry i. For
        // entity data these are the document object classes of the parameter's type.
        protected virtual unsafe TbRxClass*[] AllowedClassSet
        {
            get
            {
                TB_Object item = InstantiateT() as TB_Object;
                List<IntPtr> set = new List<IntPtr>();
                foreach (IntPtr c in new[] { (IntPtr)TB_Hatch.Class, (IntPtr)TB_BlockReference.Class })
                    if (item != null && Module1.pje((TbRxClass*)c, item.ObjectClass))
                        set.Add(c);
                TbRxClass*[] result = new TbRxClass*[set.Count];
                for (int i = 0; i < result.Length; i++)
                    result[i] = (TbRxClass*)set[i];
                return result;
            }
        }

        // Picks document objects of the allowed classes, up to AtMost, and references them.
        protected virtual unsafe GH_GetterResult Prompt_Multiple(GH_ParameterContext context, List<T> values)
        {
            TbRxClass*[] set = AllowedClassSet;
            List<IntPtr> allowed = new List<IntPtr>();
            for (int i = 0; i < set.Length; i++)
                if ((AllowedClassSetMask & (1L << i)) != 0)
                    allowed.Add((IntPtr)set[i]);
            TbRxClass*[] classes = new TbRxClass*[allowed.Count];
            for (int i = 0; i < classes.Length; i++)
                classes[i] = (TbRxClass*)allowed[i];
            using (TB_CustomGetObject go = new TB_CustomGetObject(classes))
            {
                go.SetCommandPrompt(ImpliedPrompt);
                if (go.GetMultiple(Math.Max(1, AtLeast - values.Count), AtMost == int.MaxValue ? 0 : AtMost - values.Count) != GetResult.Object)
                    return GH_GetterResult.cancel;
                for (int i = 0; i < go.ObjectCount; i++)
                {
                    TB_Entity entity = InstantiateT() as TB_Entity;
                    if (entity == null)
                        continue;
                    entity.ReferenceID = go.Object(i).ObjectId;
                    if (entity.LoadGeometry(Rhino.RhinoDoc.ActiveDoc))
                        values.Add(entity as T);
                }
            }
            return GH_GetterResult.accept;
        }

        // One checked item per class of the set, named by the class; a click toggles its bit.
        protected virtual unsafe void Menu_AppendClassFilter(ToolStripDropDown menu)
        {
            TbRxClass*[] set = AllowedClassSet;
            for (int i = 0; i < set.Length; i++)
                Menu_AppendItem(menu, new string(Module1.pjl(set[i])), ClassFilterHandler, true, (AllowedClassSetMask & (1L << i)) != 0).Tag = 1 << i;
        }
    }
}
