// Stands in for the native half of the plug-in's mixed-mode assembly: the per-document definition registry that components reach when they are added to or removed from a document.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Grasshopper.Kernel;

internal partial class Module1
{
    // One native definition block per document, counted by the components that hold it.
    static readonly Dictionary<GH_Document, IntPtr> definitionOfDocument = new Dictionary<GH_Document, IntPtr>();
    static readonly Dictionary<IntPtr, int> definitionReferences = new Dictionary<IntPtr, int>();

    internal static unsafe GhRxImpDefinition* GetDefinition(GhRxImpService* service, GH_Document document, bool create)
    {
        if (document == null)
            return null;
        lock (definitionOfDocument)
        {
            if (!definitionOfDocument.TryGetValue(document, out IntPtr block))
            {
                if (!create)
                    return null;
                block = Marshal.AllocHGlobal(8);
                *(long*)block = 0;
                definitionOfDocument[document] = block;
                definitionReferences[block] = 0;
            }
            return (GhRxImpDefinition*)block;
        }
    }

    internal static unsafe void AddRef(GhRxImpDefinition* definition)
    {
        lock (definitionOfDocument)
            if (definitionReferences.ContainsKey((IntPtr)definition))
                definitionReferences[(IntPtr)definition]++;
    }

    // Drops one reference; the block is freed when none is left and destroy is set.
    internal static unsafe void Release(GhRxImpDefinition* definition, bool destroy)
    {
        var block = (IntPtr)definition;
        lock (definitionOfDocument)
        {
            if (!definitionReferences.TryGetValue(block, out int count))
                return;
            definitionReferences[block] = count = Math.Max(0, count - 1);
            if (count > 0 || !destroy)
                return;
            definitionReferences.Remove(block);
            foreach (var pair in new List<KeyValuePair<GH_Document, IntPtr>>(definitionOfDocument))
                if (pair.Value == block)
                    definitionOfDocument.Remove(pair.Key);
            Marshal.FreeHGlobal(block);
        }
    }
}
