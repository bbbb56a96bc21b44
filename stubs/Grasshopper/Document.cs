// Stand-in for the Grasshopper document and its servers: GH_Document (objects, wires, expiry
// and solution order, archive), GH_DocumentServer, GH_ComponentServer (plug-in loading and object
// creation), GH_AssemblyInfo and Grasshopper.Instances.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using GH_IO.Serialization;
using Grasshopper.GUI.Canvas;

namespace Grasshopper.Kernel
{
    public class GH_Document
    {
        readonly List<IGH_DocumentObject> m_objects = new List<IGH_DocumentObject>();
        bool m_solving;
        bool m_again;

        public IList<IGH_DocumentObject> Objects => m_objects.AsReadOnly();
        public GH_ProcessStep SolutionState { get; private set; } = GH_ProcessStep.PostProcess;
        public List<string> UndoRecords { get; } = new List<string>();

        public void AddObject(IGH_DocumentObject obj, bool update)
        {
            if (obj is GH_Component component)
            {
                _ = component.Params;
            }
            if (obj.Attributes == null)
            {
                obj.CreateAttributes();
            }
            obj.Attributes.PerformLayout();
            ((GH_DocumentObject)obj).m_document = this;
            m_objects.Add(obj);
            obj.AddedToDocument(this);
            if (update)
            {
                NewSolution(false);
            }
        }

        public IGH_DocumentObject FindObject(Guid id, bool topLevelOnly)
        {
            foreach (IGH_DocumentObject obj in m_objects)
            {
                if (obj.InstanceGuid == id)
                {
                    return obj;
                }
                if (!topLevelOnly)
                {
                    IGH_Param p = ParamsOf(obj).FirstOrDefault(x => x.InstanceGuid == id);
                    if (p != null)
                    {
                        return p;
                    }
                }
            }
            return null;
        }

        internal static IEnumerable<IGH_Param> ParamsOf(IGH_DocumentObject obj)
        {
            if (obj is GH_Component c)
            {
                return c.Params.Input.Concat(c.Params.Output);
            }
            return obj is IGH_Param p ? new[] { p } : new IGH_Param[0];
        }

        static IGH_DocumentObject TopLevel(IGH_DocumentObject obj) => obj is IGH_ParamData p && p.Owner != null ? p.Owner : obj;

        internal void ExpireObject(IGH_DocumentObject obj, bool recompute)
        {
            Expire(TopLevel(obj), new HashSet<IGH_DocumentObject>());
            if (recompute)
            {
                if (m_solving)
                {
                    m_again = true;
                }
                else
                {
                    NewSolution(false);
                }
            }
        }

        void Expire(IGH_DocumentObject obj, HashSet<IGH_DocumentObject> seen)
        {
            if (!seen.Add(obj) || !(obj is GH_ActiveObject active))
            {
                return;
            }
            active.m_expired = true;
            IEnumerable<IGH_Param> outputs = obj is GH_Component c ? c.Params.Output : ParamsOf(obj);
            foreach (IGH_Param p in outputs)
            {
                foreach (IGH_Param r in p.Recipients)
                {
                    Expire(TopLevel(r), seen);
                }
            }
        }

        public void NewSolution(bool expireAllObjects) => NewSolution(expireAllObjects, GH_SolutionMode.Default);

        public void NewSolution(bool expireAllObjects, GH_SolutionMode mode)
        {
            if (m_solving)
            {
                m_again = true;
                return;
            }
            if (expireAllObjects)
            {
                foreach (GH_ActiveObject obj in m_objects.OfType<GH_ActiveObject>())
                {
                    obj.m_expired = true;
                }
            }
            m_solving = true;
            try
            {
                for (int pass = 0; pass < 10; pass++)
                {
                    m_again = false;
                    SolutionState = GH_ProcessStep.PreProcess;
                    List<GH_ActiveObject> expired = m_objects.OfType<GH_ActiveObject>().Where(o => o.m_expired).ToList();
                    foreach (GH_ActiveObject obj in expired)
                    {
                        obj.ClearData();
                        obj.m_expired = true;
                    }
                    SolutionState = GH_ProcessStep.Process;
                    foreach (GH_ActiveObject obj in expired)
                    {
                        Solve(obj, new HashSet<GH_ActiveObject>());
                    }
                    SolutionState = GH_ProcessStep.PostProcess;
                    if (!m_again)
                    {
                        break;
                    }
                }
            }
            finally
            {
                m_solving = false;
                SolutionState = GH_ProcessStep.PostProcess;
            }
        }

        void Solve(GH_ActiveObject obj, HashSet<GH_ActiveObject> stack)
        {
            if (!obj.m_expired || !stack.Add(obj))
            {
                return;
            }
            IEnumerable<IGH_Param> inputs = obj is GH_Component c ? c.Params.Input : ParamsOf(obj);
            foreach (IGH_Param input in inputs)
            {
                foreach (IGH_Param source in input.Sources)
                {
                    if (TopLevel(source) is GH_ActiveObject upstream && m_objects.Contains(upstream))
                    {
                        Solve(upstream, stack);
                    }
                }
            }
            obj.m_expired = false;
            try
            {
                obj.CollectData();
                obj.ComputeData();
            }
            catch (Exception e)
            {
                obj.AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Solution exception: " + (e.InnerException ?? e).Message);
            }
        }

        public bool Write(GH_IWriter writer)
        {
            writer.SetInt32("ObjectCount", m_objects.Count);
            for (int i = 0; i < m_objects.Count; i++)
            {
                GH_IWriter chunk = writer.CreateChunk("Object", i);
                chunk.SetGuid("ComponentGuid", m_objects[i].ComponentGuid);
                m_objects[i].Write(chunk.CreateChunk("Container"));
            }
            return true;
        }

        public bool Read(GH_IReader reader)
        {
            int count = reader.GetInt32("ObjectCount");
            for (int i = 0; i < count; i++)
            {
                GH_IReader chunk = reader.FindChunk("Object", i);
                IGH_DocumentObject obj = Instances.ComponentServer.EmitObject(chunk.GetGuid("ComponentGuid"));
                if (obj == null)
                {
                    continue;
                }
                if (obj is GH_Component component)
                {
                    _ = component.Params;
                }
                obj.Read(chunk.FindChunk("Container"));
                AddObject(obj, false);
            }
            foreach (IGH_Param p in m_objects.SelectMany(ParamsOf).ToList())
            {
                foreach (Guid id in ((IGH_ParamData)p).PendingSources)
                {
                    if (FindObject(id, false) is IGH_Param source)
                    {
                        p.AddSource(source);
                    }
                }
                ((IGH_ParamData)p).PendingSources.Clear();
            }
            return true;
        }
    }

    public delegate void GH_DocumentServerEventHandler(GH_DocumentServer sender, GH_Document doc);

    public class GH_DocumentServer
    {
        readonly List<GH_Document> m_documents = new List<GH_Document>();

        public event GH_DocumentServerEventHandler DocumentAdded;
        public event GH_DocumentServerEventHandler DocumentRemoved;

        public void AddDocument(GH_Document doc)
        {
            m_documents.Add(doc);
            DocumentAdded?.Invoke(this, doc);
        }

        public void RemoveDocument(GH_Document doc)
        {
            if (m_documents.Remove(doc))
            {
                DocumentRemoved?.Invoke(this, doc);
            }
        }
    }

    public abstract class GH_AssemblyInfo
    {
        public virtual string Name => GetType().Assembly.GetName().Name;
        public virtual string Version => GetType().Assembly.GetName().Version.ToString();
    }

    public class GH_ComponentServer
    {
        readonly List<GH_AssemblyInfo> m_libraries = new List<GH_AssemblyInfo>();
        readonly List<Proxy> m_proxies = new List<Proxy>();

        class Proxy
        {
            public Type Type;
            public Guid Id;
            public string Name;
            public string NickName;
        }

        public GH_ComponentServer()
        {
            // Only this stub's own assembly is scanned here, so plug-in components become
            // available only after LoadAssembly is called for them, whereas Grasshopper finds and
            // loads its plug-in libraries at startup.
            AddTypes(typeof(GH_ComponentServer).Assembly);
        }

        public IList<GH_AssemblyInfo> Libraries => m_libraries.AsReadOnly();
        public List<string> LoadingErrors { get; } = new List<string>();

        /// <summary>
        /// This is empty in this stub, so calling it has no effect; in Grasshopper it refreshes the
        /// component tabs of the ribbon after components are added or loaded.
        /// </summary>
        public static void UpdateRibbonUI()
        {
        }

        void AddTypes(Assembly assembly)
        {
            foreach (Type t in LoadableTypes(assembly))
            {
                if (!t.IsPublic || t.IsAbstract || t.ContainsGenericParameters || !typeof(IGH_DocumentObject).IsAssignableFrom(t) || t.GetConstructor(Type.EmptyTypes) == null)
                {
                    continue;
                }
                try
                {
                    IGH_DocumentObject obj = (IGH_DocumentObject)Activator.CreateInstance(t);
                    m_proxies.Add(new Proxy { Type = t, Id = obj.ComponentGuid, Name = obj.Name, NickName = obj.NickName });
                }
                catch (Exception e)
                {
                    LoadingErrors.Add(string.Format("{0}: {1}", t.FullName, (e.InnerException ?? e).Message));
                }
            }
        }

        static IEnumerable<Type> LoadableTypes(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                return e.Types.Where(t => t != null);
            }
        }

        public GH_AssemblyInfo LoadAssembly(string path)
        {
            Assembly assembly = Assembly.LoadFrom(path);
            Type info = LoadableTypes(assembly).FirstOrDefault(t => typeof(GH_AssemblyInfo).IsAssignableFrom(t) && !t.IsAbstract);
            if (info == null)
            {
                return null;
            }
            GH_AssemblyInfo library = (GH_AssemblyInfo)Activator.CreateInstance(info);
            m_libraries.Add(library);
            AddTypes(assembly);
            return library;
        }

        public IEnumerable<string> Describe(Assembly assembly) =>
            m_proxies.Where(p => p.Type.Assembly == assembly).Select(p => string.Format("  {0} \"{1}\" ({2}) {3}",
                typeof(IGH_Param).IsAssignableFrom(p.Type) ? "parameter" : "component", p.Name, p.NickName, p.Id));

        public IGH_DocumentObject EmitObject(Guid id)
        {
            Proxy proxy = m_proxies.LastOrDefault(p => p.Id == id);
            return proxy == null ? null : (IGH_DocumentObject)Activator.CreateInstance(proxy.Type);
        }

        public IGH_DocumentObject EmitObject(string name)
        {
            if (Guid.TryParse(name, out Guid id))
            {
                return EmitObject(id);
            }
            IEnumerable<Proxy> ordered = m_proxies.OrderBy(p => p.Type.Assembly == typeof(GH_ComponentServer).Assembly);
            Proxy proxy = ordered.FirstOrDefault(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase))
                ?? ordered.FirstOrDefault(p => string.Equals(p.NickName, name, StringComparison.OrdinalIgnoreCase));
            return proxy == null ? null : (IGH_DocumentObject)Activator.CreateInstance(proxy.Type);
        }
    }
}

namespace Grasshopper
{
    using Grasshopper.Kernel;

    public static class Instances
    {
        static GH_ComponentServer s_components;

        public static GH_ComponentServer ComponentServer => s_components ?? (s_components = new GH_ComponentServer());
        public static GH_DocumentServer DocumentServer { get; } = new GH_DocumentServer();
        public static GH_Canvas ActiveCanvas { get; set; }
    }
}

namespace Grasshopper.GUI.Canvas
{
    using Grasshopper.Kernel;

    public enum GH_CanvasChannel { Objects }
    public enum GH_ObjectResponse { Ignore, Handled }

    // The canvas shows the document unzoomed, so canvas and control coordinates are the same.
    public class GH_Viewport
    {
        public enum GH_DisplayMatrix { CanvasToControl }

        /// <summary>
        /// The argument is ignored and the result is always a new identity matrix; Grasshopper
        /// returns the transform for the canvas's current zoom and pan.
        /// </summary>
        public System.Drawing.Drawing2D.Matrix XFormMatrix(GH_DisplayMatrix matrix) => new System.Drawing.Drawing2D.Matrix();
    }

    public class GH_Canvas
    {
        /// <summary>
        /// The stub canvas is not a control: it draws into a fixed 1000 by 1000 bitmap, and
        /// Graphics stays bound to that bitmap for the canvas's whole life.
        /// </summary>
        readonly System.Drawing.Bitmap m_bitmap = new System.Drawing.Bitmap(1000, 1000);

        public GH_Canvas()
        {
            Graphics = System.Drawing.Graphics.FromImage(m_bitmap);
        }

        public GH_Document Document { get; set; }
        public System.Drawing.Graphics Graphics { get; }
        public GH_Viewport Viewport { get; } = new GH_Viewport();
    }
}
