// Stand-in for Grasshopper's component base (GH_Component) with its parameter server, parameter
// managers and the data access that runs SolveInstance once per item or list, longest list
// matching.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GH_IO.Serialization;
using Grasshopper.Kernel.Attributes;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Rhino;
using Rhino.DocObjects;
using Rhino.Geometry;

namespace Grasshopper.Kernel
{
    public class GH_ComponentParamServer
    {
        internal GH_ComponentParamServer(GH_Component owner)
        {
            Owner = owner;
        }

        public GH_Component Owner { get; }
        public List<IGH_Param> Input { get; } = new List<IGH_Param>();
        public List<IGH_Param> Output { get; } = new List<IGH_Param>();

        void Adopt(IGH_Param param)
        {
            ((IGH_ParamData)param).Owner = Owner;
            if (param.Attributes == null || param.Attributes.Parent == null)
            {
                param.Attributes = new GH_LinkedParamAttributes(param, Owner.Attributes);
            }
        }

        public bool RegisterInputParam(IGH_Param param)
        {
            Adopt(param);
            Input.Add(param);
            return true;
        }

        public bool RegisterOutputParam(IGH_Param param)
        {
            Adopt(param);
            Output.Add(param);
            return true;
        }

        public bool UnregisterInputParameter(IGH_Param param)
        {
            param.RemoveAllSources();
            return Input.Remove(param);
        }

        public void OnParametersChanged()
        {
            Owner.Attributes.ExpireLayout();
        }
    }

    public abstract class GH_Component : GH_ActiveObject, IGH_Component, IGH_PreviewObject, IGH_BakeAwareObject
    {
        public abstract class GH_ParamManager
        {
            readonly GH_Component m_owner;
            readonly bool m_input;

            internal GH_ParamManager(GH_Component owner, bool input)
            {
                m_owner = owner;
                m_input = input;
            }

            List<IGH_Param> List => m_input ? m_owner.Params.Input : m_owner.Params.Output;
            public int ParamCount => List.Count;
            public IGH_Param this[int index] => List[index];

            public int AddParameter(IGH_Param param)
            {
                if (m_input)
                {
                    m_owner.Params.RegisterInputParam(param);
                }
                else
                {
                    m_owner.Params.RegisterOutputParam(param);
                }
                return List.Count - 1;
            }

            public void AddParameter(IGH_Param param, string name, string nickname, string description, GH_ParamAccess access)
            {
                param.Name = name;
                param.NickName = nickname;
                param.Description = description;
                param.Access = access;
                AddParameter(param);
            }

            protected int Add<P>(P param, string name, string nickname, string description, GH_ParamAccess access, object[] defaults) where P : IGH_Param
            {
                AddParameter(param, name, nickname, description, access);
                if (defaults != null && defaults.Length > 0)
                {
                    ((IGH_ParamData)param).SetPersistentValues(defaults);
                }
                return List.Count - 1;
            }
        }

        public class GH_InputParamManager : GH_ParamManager
        {
            internal GH_InputParamManager(GH_Component owner) : base(owner, true)
            {
            }

            public int AddNumberParameter(string name, string nickname, string description, GH_ParamAccess access, params double[] defaults) => Add(new Param_Number(), name, nickname, description, access, defaults.Cast<object>().ToArray());
            public int AddAngleParameter(string name, string nickname, string description, GH_ParamAccess access, params double[] defaults) => Add(new Param_Number { AngleParameter = true }, name, nickname, description, access, defaults.Cast<object>().ToArray());
            public int AddIntegerParameter(string name, string nickname, string description, GH_ParamAccess access, params int[] defaults) => Add(new Param_Integer(), name, nickname, description, access, defaults.Cast<object>().ToArray());
            public int AddBooleanParameter(string name, string nickname, string description, GH_ParamAccess access, params bool[] defaults) => Add(new Param_Boolean(), name, nickname, description, access, defaults.Cast<object>().ToArray());
            public int AddTextParameter(string name, string nickname, string description, GH_ParamAccess access, params string[] defaults) => Add(new Param_String(), name, nickname, description, access, defaults);
            public int AddColourParameter(string name, string nickname, string description, GH_ParamAccess access, params Color[] defaults) => Add(new Param_Colour(), name, nickname, description, access, defaults.Cast<object>().ToArray());
            public int AddPointParameter(string name, string nickname, string description, GH_ParamAccess access, params Point3d[] defaults) => Add(new Param_Point(), name, nickname, description, access, defaults.Cast<object>().ToArray());
            public int AddVectorParameter(string name, string nickname, string description, GH_ParamAccess access, params Vector3d[] defaults) => Add(new Param_Vector(), name, nickname, description, access, defaults.Cast<object>().ToArray());
            public int AddCurveParameter(string name, string nickname, string description, GH_ParamAccess access) => Add(new Param_Curve(), name, nickname, description, access, null);
            public int AddGeometryParameter(string name, string nickname, string description, GH_ParamAccess access) => Add(new Param_Geometry(), name, nickname, description, access, null);
            public int AddGenericParameter(string name, string nickname, string description, GH_ParamAccess access) => Add(new Param_GenericObject(), name, nickname, description, access, null);
        }

        public class GH_OutputParamManager : GH_ParamManager
        {
            internal GH_OutputParamManager(GH_Component owner) : base(owner, false)
            {
            }

            public int AddNumberParameter(string name, string nickname, string description, GH_ParamAccess access) => Add(new Param_Number(), name, nickname, description, access, null);
            public int AddIntegerParameter(string name, string nickname, string description, GH_ParamAccess access) => Add(new Param_Integer(), name, nickname, description, access, null);
            public int AddBooleanParameter(string name, string nickname, string description, GH_ParamAccess access) => Add(new Param_Boolean(), name, nickname, description, access, null);
            public int AddTextParameter(string name, string nickname, string description, GH_ParamAccess access) => Add(new Param_String(), name, nickname, description, access, null);
            public int AddColourParameter(string name, string nickname, string description, GH_ParamAccess access) => Add(new Param_Colour(), name, nickname, description, access, null);
            public int AddPointParameter(string name, string nickname, string description, GH_ParamAccess access) => Add(new Param_Point(), name, nickname, description, access, null);
            public int AddVectorParameter(string name, string nickname, string description, GH_ParamAccess access) => Add(new Param_Vector(), name, nickname, description, access, null);
            public int AddLineParameter(string name, string nickname, string description, GH_ParamAccess access) => Add(new Param_Line(), name, nickname, description, access, null);
            public int AddCurveParameter(string name, string nickname, string description, GH_ParamAccess access) => Add(new Param_Curve(), name, nickname, description, access, null);
            public int AddGeometryParameter(string name, string nickname, string description, GH_ParamAccess access) => Add(new Param_Geometry(), name, nickname, description, access, null);
            public int AddGenericParameter(string name, string nickname, string description, GH_ParamAccess access) => Add(new Param_GenericObject(), name, nickname, description, access, null);
        }

        GH_ComponentParamServer m_params;
        int m_principal = -1;

        protected GH_Component(string name, string nickname, string description, string category, string subCategory)
            : base(name, nickname, description, category, subCategory)
        {
        }

        protected GH_Component()
        {
        }

        public GH_ComponentParamServer Params
        {
            get
            {
                if (m_params == null)
                {
                    m_params = new GH_ComponentParamServer(this);
                    RegisterInputParams(new GH_InputParamManager(this));
                    RegisterOutputParams(new GH_OutputParamManager(this));
                }
                return m_params;
            }
        }

        public int PrincipalParameterIndex
        {
            get => m_principal;
            set => m_principal = value;
        }

        public bool IsValidPrincipalParameterIndex => m_principal >= 0 && m_principal < Params.Input.Count;

        public static double DocumentTolerance() => RhinoDoc.ActiveDoc?.ModelAbsoluteTolerance ?? 0.001;

        protected abstract void RegisterInputParams(GH_InputParamManager pManager);
        protected abstract void RegisterOutputParams(GH_OutputParamManager pManager);
        protected abstract void SolveInstance(IGH_DataAccess DA);

        protected virtual void BeforeSolveInstance()
        {
        }

        protected virtual void AfterSolveInstance()
        {
        }

        public override void CreateAttributes()
        {
            m_attributes = new GH_ComponentAttributes(this);
        }

        public override void ClearData()
        {
            base.ClearData();
            foreach (IGH_Param p in Params.Input.Concat(Params.Output))
            {
                p.ClearData();
            }
        }

        public override void CollectData()
        {
            foreach (IGH_Param input in Params.Input)
            {
                input.ClearRuntimeMessagesOf();
                input.CollectData();
            }
        }

        public override void ComputeData()
        {
            foreach (IGH_Param output in Params.Output)
            {
                ((IGH_ParamData)output).ClearVolatile();
            }
            if (Locked)
            {
                return;
            }
            foreach (IGH_Param input in Params.Input)
            {
                foreach (string m in input.RuntimeMessages(GH_RuntimeMessageLevel.Error))
                {
                    AddRuntimeMessage(GH_RuntimeMessageLevel.Error, m);
                }
                if (!input.Optional && input.VolatileData.IsEmpty)
                {
                    AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, string.Format("Input parameter {0} failed to collect data", input.NickName));
                    return;
                }
            }
            BeforeSolveInstance();
            GH_DataAccess access = new GH_DataAccess(this);
            access.Run(SolveInstance);
            AfterSolveInstance();
        }

        public virtual void AppendAdditionalMenuItems(ToolStripDropDown menu)
        {
        }

        public override bool AppendMenuItems(ToolStripDropDown menu)
        {
            Menu_AppendObjectName(menu);
            Menu_AppendPreviewItem(menu);
            Menu_AppendEnableItem(menu);
            Menu_AppendBakeItem(menu);
            Menu_AppendSeparator(menu);
            AppendAdditionalMenuItems(menu);
            Menu_AppendSeparator(menu);
            Menu_AppendObjectHelp(menu);
            return true;
        }

        public override bool Write(GH_IWriter writer)
        {
            for (int i = 0; i < Params.Input.Count; i++)
            {
                Params.Input[i].Write(writer.CreateChunk("param_input", i));
            }
            for (int i = 0; i < Params.Output.Count; i++)
            {
                Params.Output[i].Write(writer.CreateChunk("param_output", i));
            }
            writer.SetBoolean("Hidden", Hidden);
            return base.Write(writer);
        }

        public override bool Read(GH_IReader reader)
        {
            for (int i = 0; i < Params.Input.Count; i++)
            {
                GH_IReader chunk = reader.FindChunk("param_input", i);
                if (chunk != null)
                {
                    Params.Input[i].Read(chunk);
                }
            }
            for (int i = 0; i < Params.Output.Count; i++)
            {
                GH_IReader chunk = reader.FindChunk("param_output", i);
                if (chunk != null)
                {
                    Params.Output[i].Read(chunk);
                }
            }
            bool hidden = false;
            if (reader.TryGetBoolean("Hidden", ref hidden))
            {
                Hidden = hidden;
            }
            return base.Read(reader);
        }

        public bool Hidden { get; set; }
        public bool IsPreviewCapable => Params.Output.Any(p => typeof(IGH_GeometricGoo).IsAssignableFrom(p.Type));

        public virtual void DrawViewportWires(IGH_PreviewArgs args)
        {
            foreach (IGH_PreviewObject p in Params.Output.OfType<IGH_PreviewObject>())
            {
                p.DrawViewportWires(args);
            }
        }

        public virtual void DrawViewportMeshes(IGH_PreviewArgs args)
        {
            foreach (IGH_PreviewObject p in Params.Output.OfType<IGH_PreviewObject>())
            {
                p.DrawViewportMeshes(args);
            }
        }

        public virtual bool IsBakeCapable => Params.Output.Any(p => p.VolatileData.AllData(true).OfType<IGH_BakeAwareData>().Any());

        public void BakeGeometry(RhinoDoc doc, List<Guid> obj_ids) => BakeGeometry(doc, null, obj_ids);

        public virtual void BakeGeometry(RhinoDoc doc, ObjectAttributes att, List<Guid> obj_ids)
        {
            foreach (IGH_Param output in Params.Output)
            {
                foreach (IGH_BakeAwareData item in output.VolatileData.AllData(true).OfType<IGH_BakeAwareData>())
                {
                    if (item.BakeGeometry(doc, att ?? doc.CreateDefaultAttributes(), out Guid id))
                    {
                        obj_ids.Add(id);
                    }
                }
            }
        }
    }

    internal static class ParamExtensions
    {
        internal static void ClearRuntimeMessagesOf(this IGH_Param param) => (param as GH_ActiveObject)?.ClearRuntimeMessages();
    }

    internal class GH_DataAccess : IGH_DataAccess
    {
        readonly GH_Component m_owner;
        readonly object[] m_items;
        readonly IList[] m_lists;
        readonly bool[] m_has;
        GH_Path m_path;

        internal GH_DataAccess(GH_Component owner)
        {
            m_owner = owner;
            int n = owner.Params.Input.Count;
            m_items = new object[n];
            m_lists = new IList[n];
            m_has = new bool[n];
        }

        internal void Run(Action<IGH_DataAccess> solve)
        {
            List<IGH_Param> inputs = m_owner.Params.Input;
            int branches = Math.Max(1, inputs.Select(p => p.VolatileData.PathCount).DefaultIfEmpty(0).Max());
            // Unlike Grasshopper, where a valid PrincipalParameterIndex names the input whose data
            // tree shapes the outputs, this stub never consults PrincipalParameterIndex and always
            // uses the input with the most branches, taking the first such input on a tie.
            IGH_Param principal = inputs.OrderByDescending(p => p.VolatileData.PathCount).FirstOrDefault();
            for (int b = 0; b < branches; b++)
            {
                IList[] branchData = new IList[inputs.Count];
                for (int i = 0; i < inputs.Count; i++)
                {
                    IGH_Structure data = inputs[i].VolatileData;
                    if (inputs[i].Access == GH_ParamAccess.tree)
                    {
                        // A tree-access input is flattened here into one list that holds the items
                        // of every branch, so its branch structure is lost. Grasshopper instead
                        // hands the whole tree to a tree-access input.
                        branchData[i] = data.AllData(false).ToList();
                    }
                    else if (data.PathCount > 0)
                    {
                        branchData[i] = data.get_Branch(data.Paths[Math.Min(b, data.PathCount - 1)]);
                    }
                }
                GH_Path path = principal != null && principal.VolatileData.PathCount > 0 ? principal.VolatileData.Paths[Math.Min(b, principal.VolatileData.PathCount - 1)] : new GH_Path(0);
                int items = 1;
                for (int i = 0; i < inputs.Count; i++)
                {
                    if (inputs[i].Access == GH_ParamAccess.item && branchData[i] != null)
                    {
                        items = Math.Max(items, branchData[i].Count);
                    }
                }
                for (int k = 0; k < items; k++)
                {
                    for (int i = 0; i < inputs.Count; i++)
                    {
                        IList data = branchData[i];
                        m_has[i] = data != null && data.Count > 0;
                        m_items[i] = m_has[i] && inputs[i].Access == GH_ParamAccess.item ? data[Math.Min(k, data.Count - 1)] : null;
                        m_lists[i] = data;
                    }
                    m_path = items > 1 ? path.AppendElement(k) : path;
                    m_itemPath = path;
                    solve(this);
                }
            }
        }

        GH_Path m_itemPath;

        bool Convert<T>(object item, ref T destination, int index)
        {
            if (item == null)
            {
                return false;
            }
            if (item is T direct)
            {
                destination = direct;
                return true;
            }
            IGH_Goo goo = (IGH_Goo)item;
            T cast = default(T);
            if (goo.CastTo(ref cast))
            {
                destination = cast;
                return true;
            }
            if (typeof(IGH_Goo).IsAssignableFrom(typeof(T)) && !typeof(T).IsAbstract && !typeof(T).IsInterface)
            {
                IGH_Goo target = (IGH_Goo)Activator.CreateInstance(typeof(T));
                if (target.CastFrom(goo))
                {
                    destination = (T)target;
                    return true;
                }
            }
            if (goo.ScriptVariable() is T value)
            {
                destination = value;
                return true;
            }
            m_owner.AddRuntimeMessage(GH_RuntimeMessageLevel.Error, string.Format("Invalid cast: {0} » {1} ({2})", goo.TypeName, typeof(T).Name, m_owner.Params.Input[index].NickName));
            return false;
        }

        public bool GetData<T>(int index, ref T destination)
        {
            if (index < 0 || index >= m_items.Length || !m_has[index])
            {
                return false;
            }
            object item = m_owner.Params.Input[index].Access == GH_ParamAccess.item ? m_items[index] : m_lists[index][0];
            return Convert(item, ref destination, index);
        }

        public bool GetDataList<T>(int index, List<T> list)
        {
            if (index < 0 || index >= m_items.Length || !m_has[index])
            {
                return false;
            }
            foreach (object item in m_lists[index])
            {
                T value = default(T);
                if (item == null || Convert(item, ref value, index))
                {
                    list.Add(value);
                }
            }
            return true;
        }

        public bool SetData(int paramIndex, object data)
        {
            if (paramIndex < 0 || paramIndex >= m_owner.Params.Output.Count)
            {
                return false;
            }
            IGH_Param output = m_owner.Params.Output[paramIndex];
            ((IGH_ParamData)output).AppendVolatile(data, output.Access == GH_ParamAccess.item ? m_itemPath : m_path);
            return true;
        }

        public bool SetDataList(int paramIndex, IEnumerable data)
        {
            if (paramIndex < 0 || paramIndex >= m_owner.Params.Output.Count)
            {
                return false;
            }
            IGH_ParamData output = (IGH_ParamData)m_owner.Params.Output[paramIndex];
            if (data == null)
            {
                return true;
            }
            foreach (object item in data)
            {
                output.AppendVolatile(item, m_path);
            }
            return true;
        }
    }
}
