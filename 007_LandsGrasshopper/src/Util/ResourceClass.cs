using System.Resources;
using System.Reflection;


namespace Lands.Grasshopper.Util
{
    public class ResourceClass
    {
        static ResourceManager rm = null;

        public static ResourceManager getResource()
        {
            if (rm == null)
            {
                // The manager is created on the first call and reused afterwards. It reads the
                // "GarlaVia.resources" set from this assembly.
                rm = new ResourceManager("GarlaVia.resources", Assembly.GetExecutingAssembly());
            }
            return rm;
        }
    }
}
