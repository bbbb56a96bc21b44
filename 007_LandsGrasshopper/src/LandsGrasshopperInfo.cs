/*
 * Describes the assembly to Grasshopper by namespace and gives the namespace its own Module1.
 */
using Grasshopper.Kernel;

namespace Lands.Grasshopper
{
    public class LandsGrasshopperInfo : GH_AssemblyInfo
    {
        public override string Name => GetType().Namespace;
    }

    internal class Module1 : global::Module1 { }
}
