// Stand-in for the Grasshopper host assemblies: the host runner drives the document through
// members kept internal to the host.
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("GrasshopperHost")]
