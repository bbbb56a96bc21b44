// Stands in for the native half of the plug-in's mixed-mode assembly: the engine's table of landscape objects by id, and the document objects each was baked into.
using System;
using System.Collections.Generic;
using Lands.Grasshopper.Types;

internal partial class Module1
{
    static readonly List<GarlaViaObject> landsObjects = new List<GarlaViaObject>();
    static readonly Dictionary<Guid, ulong> landsDocumentObjects = new Dictionary<Guid, ulong>();

    // Ids are positions in the table from 1; the null id (0) finds nothing.
    internal static unsafe TbDbObjectId AddLandsObject(GarlaViaObject obj, IEnumerable<Guid> documentObjects)
    {
        TbDbObjectId id;
        landsObjects.Add(obj);
        *(ulong*)&id = (ulong)landsObjects.Count;
        foreach (Guid g in documentObjects)
            landsDocumentObjects[g] = (ulong)landsObjects.Count;
        return id;
    }

    internal static unsafe GarlaViaObject GetLandsObject(TbDbObjectId id)
    {
        ulong i = *(ulong*)&id;
        return i > 0 && i <= (ulong)landsObjects.Count ? landsObjects[(int)i - 1] : null;
    }

    internal static unsafe TbDbObjectId FindLandsObject(Guid documentObject)
    {
        TbDbObjectId id;
        *(ulong*)&id = landsDocumentObjects.TryGetValue(documentObject, out ulong i) ? i : 0;
        return id;
    }
}
