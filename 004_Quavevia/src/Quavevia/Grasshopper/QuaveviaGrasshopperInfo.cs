using System;
using Grasshopper.Kernel;

namespace Quavevia.Grasshopper
{
    public class QuaveviaGrasshopperInfo : GH_AssemblyInfo
    {
        public override string Name => GetType().Namespace;
        public override string Description => GetType().Namespace;
        public override Guid Id => new Guid("{0507CE9A-9491-42C4-BCD9-48E377EF3ADF}");
    }
}
