/*
 * Describes the plug-in assembly to Grasshopper, named after its namespace.
 */
using Grasshopper.Kernel;

namespace Quavevia.Grasshopper
{
    public class QuaveviaGrasshopperInfo : GH_AssemblyInfo
    {
        public override string Name => GetType().Namespace;
    }
}
