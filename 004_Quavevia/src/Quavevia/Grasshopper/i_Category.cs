using System.Collections.Generic;

namespace Quavevia.Grasshopper
{
    // A named group of property names, as listed in the property categories.
    public class i_Category
    {
        public string pName;
        public List<string> pProperties;
    }
}
