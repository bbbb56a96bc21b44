// Stand-in for the CAD host's managed SDK (RhinoCommon): picking objects from the document. The
// user's picks are the ids in the active document's SelectedObjects list.
using System;
using System.Collections.Generic;
using Rhino.DocObjects;
using Rhino.Geometry;

namespace Rhino.Input
{
    public enum GetResult
    {
        Cancel,
        Object,
    }
}

namespace Rhino.DocObjects
{
    public class ObjRef
    {
        private readonly RhinoObject m_object;

        internal ObjRef(RhinoObject obj)
        {
            m_object = obj;
        }

        public Guid ObjectId => m_object.Id;
    }

    public struct ComponentIndex
    {
    }
}

namespace Rhino.Input.Custom
{
    public class GetObject : IDisposable
    {
        private readonly List<ObjRef> m_picked = new List<ObjRef>();

        public int ObjectCount => m_picked.Count;

        // The picks come from the runner's selection, so there is no prompt to show.
        public void SetCommandPrompt(string prompt)
        {
        }

        public virtual bool CustomGeometryFilter(RhinoObject rhObject, GeometryBase geometry, ComponentIndex componentIndex)
        {
            return true;
        }

        public GetResult Get() => GetMultiple(1, 1);

        // Takes the selected objects that pass the filters, up to maximumNumber (0 means no limit);
        // fewer than minimumNumber cancels.
        public GetResult GetMultiple(int minimumNumber, int maximumNumber)
        {
            m_picked.Clear();
            RhinoDoc doc = RhinoDoc.ActiveDoc;
            if (doc != null)
            {
                foreach (Guid id in doc.SelectedObjects)
                {
                    RhinoObject obj = doc.Objects.Find(id);
                    if (obj == null || !CustomGeometryFilter(obj, obj.Geometry, new ComponentIndex()))
                    {
                        continue;
                    }
                    m_picked.Add(new ObjRef(obj));
                    if (maximumNumber > 0 && m_picked.Count == maximumNumber)
                    {
                        break;
                    }
                }
            }
            if (m_picked.Count == 0 || m_picked.Count < minimumNumber)
            {
                m_picked.Clear();
                return GetResult.Cancel;
            }
            return GetResult.Object;
        }

        public ObjRef Object(int index) => m_picked[index];

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
