using System;
using Grasshopper.Kernel;

namespace Lands.Grasshopper
{
    public class LandsGrasshopperInfo : GH_AssemblyInfo
    {
        public override string Name => GetType().Namespace;
        public override string Description => GetType().Namespace;
        public override Guid Id => new Guid("{EF6DB62B-65FF-4A98-B9B8-EEFA1ACFBA3C}");
    }

    internal class Module1 : global::Module1 { }
}
