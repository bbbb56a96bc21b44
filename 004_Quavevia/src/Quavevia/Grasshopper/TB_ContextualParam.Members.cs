using System.Collections.Generic;
using System.Windows.Forms;
using Grasshopper.Kernel;

namespace Quavevia.Grasshopper
{
    public abstract partial class TB_ContextualParam<T>
    {
        // The classes the class filter offers; bit i of AllowedClassSetMask stands for entry i.
        protected virtual unsafe TbRxClass*[] AllowedClassSet => new TbRxClass*[0];

        // Picks more values from the document; without a pick source nothing is added.
        protected virtual GH_GetterResult Prompt_Multiple(GH_ParameterContext context, List<T> values)
        {
            return GH_GetterResult.cancel;
        }

        protected virtual void Menu_AppendClassFilter(ToolStripDropDown menu)
        {
        }
    }
}
