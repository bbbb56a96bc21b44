// Stands in for the native half of the plug-in's mixed-mode assembly: the engine's table of landscape objects by id, the document objects each was baked into, and arrays of object ids.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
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

    // An id array is a native block: the address of the ids (8 bytes each), then their count.
    internal static unsafe NativeHandle* NewObjectIdArray(List<TbDbObjectId> ids)
    {
        long* block = (long*)Marshal.AllocHGlobal(16);
        TbDbObjectId* items = (TbDbObjectId*)Marshal.AllocHGlobal(8 * Math.Max(1, ids.Count));
        for (int i = 0; i < ids.Count; i++)
            items[i] = ids[i];
        block[0] = (long)items;
        block[1] = ids.Count;
        return (NativeHandle*)block;
    }

    internal static unsafe int GetObjectIdCount(NativeHandle* ids) => (int)((long*)ids)[1];

    internal static unsafe void ReleaseObjectIdArray(NativeHandle* ids)
    {
        Marshal.FreeHGlobal((IntPtr)((long*)ids)[0]);
        Marshal.FreeHGlobal((IntPtr)ids);
    }
}
