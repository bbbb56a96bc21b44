// Stand-in for the Grasshopper kernel's enums and interfaces (Grasshopper.Kernel,
// Grasshopper.Kernel.Types): what documents, objects, parameters and data expose to plug-ins.
using System;
using System.Collections.Generic;
using System.Drawing;
using GH_IO.Serialization;
using Grasshopper.Kernel.Data;
using Rhino;
using Rhino.Display;
using Rhino.DocObjects;
using Rhino.Geometry;

namespace Grasshopper.Kernel
{
    /// <summary>
    /// Enums and interfaces shared by documents, objects, parameters, goo and preview code; only
    /// the three preview argument classes carry any code, and they just hold values.
    /// </summary>
    public enum GH_ParamAccess { item, list, tree }
    /// <summary>
    /// Grasshopper's own enum also has a Blank level, so member values here need not match it.
    /// </summary>
    public enum GH_RuntimeMessageLevel { Remark, Warning, Error }
    public enum GH_DataMapping { None, Flatten, Graft }
    public enum GH_GetterResult { success, cancel, accept, value }
    public enum GH_SolutionMode { Default, CommandLine }
    /// <summary>
    /// Grasshopper's own enum also has a Secondary member.
    /// </summary>
    public enum GH_Conversion { Primary, Both }
    public enum GH_ProcessStep { PreProcess, Process, PostProcess }

    public interface IGH_InstanceDescription
    {
        string Name { get; set; }
        string NickName { get; set; }
        string Description { get; set; }
        string Category { get; set; }
        string SubCategory { get; set; }
        Guid InstanceGuid { get; }
    }

    public interface IGH_DocumentObject : IGH_InstanceDescription, GH_ISerializable
    {
        Guid ComponentGuid { get; }
        IGH_Attributes Attributes { get; set; }
        void CreateAttributes();
        void ExpireSolution(bool recompute);
        void AddedToDocument(GH_Document document);
        bool AppendMenuItems(System.Windows.Forms.ToolStripDropDown menu);
    }

    public interface IGH_ActiveObject : IGH_DocumentObject
    {
        void ClearData();
        void CollectData();
        IList<string> RuntimeMessages(GH_RuntimeMessageLevel level);
    }

    public interface IGH_Param : IGH_ActiveObject
    {
        Type Type { get; }
        string TypeName { get; }
        GH_ParamAccess Access { get; set; }
        bool Optional { get; set; }
        GH_DataMapping DataMapping { get; set; }
        IList<IGH_Param> Sources { get; }
        IList<IGH_Param> Recipients { get; }
        IGH_Structure VolatileData { get; }
        void AddSource(IGH_Param source);
        void RemoveAllSources();
    }

    public interface IGH_Component : IGH_ActiveObject
    {
    }

    public interface IGH_ContextualParameter
    {
        bool AutoAssignContextualData(GH_ParameterContext context);
    }

    public class GH_ParameterContext
    {
    }

    public interface IGH_DataAccess
    {
        bool GetData<T>(int index, ref T destination);
        bool GetDataList<T>(int index, List<T> list);
        bool SetData(int paramIndex, object data);
        bool SetDataList(int paramIndex, System.Collections.IEnumerable data);
    }

    public interface IGH_PreviewArgs
    {
        DisplayPipeline Display { get; }
        Color WireColour { get; }
        int DefaultCurveThickness { get; }
    }

    public interface IGH_PreviewObject
    {
        bool Hidden { get; set; }
        bool IsPreviewCapable { get; }
        void DrawViewportWires(IGH_PreviewArgs args);
        void DrawViewportMeshes(IGH_PreviewArgs args);
    }

    public interface IGH_BakeAwareObject
    {
        bool IsBakeCapable { get; }
        void BakeGeometry(RhinoDoc doc, List<Guid> obj_ids);
        void BakeGeometry(RhinoDoc doc, ObjectAttributes att, List<Guid> obj_ids);
    }

    public interface IGH_BakeAwareData
    {
        bool BakeGeometry(RhinoDoc doc, ObjectAttributes att, out Guid obj_guid);
    }

    public interface IGH_PreviewData
    {
        BoundingBox ClippingBox { get; }
        void DrawViewportWires(GH_PreviewWireArgs args);
        void DrawViewportMeshes(GH_PreviewMeshArgs args);
    }

    public class GH_PreviewWireArgs
    {
        public GH_PreviewWireArgs(DisplayPipeline pipeline, Color color, int thickness)
        {
            Pipeline = pipeline;
            Color = color;
            Thickness = thickness;
        }

        public DisplayPipeline Pipeline { get; }
        public Color Color { get; }
        public int Thickness { get; }
    }

    public class GH_PreviewMeshArgs
    {
        public GH_PreviewMeshArgs(DisplayPipeline pipeline)
        {
            Pipeline = pipeline;
        }

        public DisplayPipeline Pipeline { get; }
    }

    public class GH_PreviewArgs : IGH_PreviewArgs
    {
        public GH_PreviewArgs(DisplayPipeline display)
        {
            Display = display;
        }

        public DisplayPipeline Display { get; }
        /// <summary>
        /// These values are fixed here, while Grasshopper supplies them for each drawing pass, for
        /// example a different colour for selected objects.
        /// </summary>
        public Color WireColour => Color.FromArgb(150, 0, 0);
        public int DefaultCurveThickness => 2;
    }
}

namespace Grasshopper.Kernel.Types
{
    public interface IGH_GooProxy
    {
    }

    public interface IGH_Goo : GH_ISerializable
    {
        string TypeName { get; }
        IGH_Goo Duplicate();
        bool CastFrom(object source);
        bool CastTo<T>(ref T target);
        object ScriptVariable();
        string ToString();
    }

    public interface IGH_GeometricGoo : IGH_Goo
    {
        BoundingBox Boundingbox { get; }
        Guid ReferenceID { get; set; }
        bool IsReferencedGeometry { get; }
        bool IsGeometryLoaded { get; }
        IGH_GeometricGoo DuplicateGeometry();
        bool LoadGeometry();
    }
}
