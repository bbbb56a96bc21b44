using System;
using System.Drawing;

using Grasshopper.Kernel;
using Rhino.Geometry;
using Rhino.DocObjects;
using Grasshopper.Kernel.Types;

namespace Quavevia.Grasshopper
{
    /// <summary>
    /// Takes one geometry item and IFC type, name, description and tag texts, and outputs the
    /// resulting object.
    /// </summary>
    public class TB_IfcTag : TB_BakeComponent
    {

        public TB_IfcTag() : base ("Ifc Tag", "IfcTag", "Set IFC Properties to Rhino Object.", "VisualARQ", "D.Generics")
        {
        }
    
        public override Guid ComponentGuid
        {
            get
            {
                Guid result = new Guid("{45CF7690-527D-4D4C-AA53-694C435B3C4C}");
                GC.KeepAlive(this);
                return result;
            }
        }
    
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            string description = null;
            string nickName = null;
            description = "Input Rhino Object";
            nickName = "G";
            string name = "Geometry";
            pManager.AddGeometryParameter(name, nickName, description, GH_ParamAccess.item);

            description = "Ifc Type";
            nickName = "T";
            name = "Type";
            // When no type is given, the object falls back to IfcBuildingElementProxy.
            pManager.AddTextParameter(name, nickName, description, GH_ParamAccess.item, "IfcBuildingElementProxy");

            description = "Ifc Name";
            nickName = "N";
            name = "Name";
            // Name, description and tag default to empty strings, so only the geometry has to be
            // wired in.
            pManager.AddTextParameter(name, nickName, description, GH_ParamAccess.item, "");

            description = "Ifc Description";
            nickName = "D";
            name = "Description";
            pManager.AddTextParameter(name, nickName, description, GH_ParamAccess.item, "");

            description = "Ifc Tag";
            // This nickname "T" is the same as the one on the Type input, so the two can only be
            // told apart by their full names.
            nickName = "T";
            name = "Tag";
            pManager.AddTextParameter(name, nickName, description, GH_ParamAccess.item, "");

            GC.KeepAlive(this);
        }
    
        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            string description = null;
            description = "Resulting object";
            string nickName = "O";
            string name = "Object";
            pManager.AddGeometryParameter(name, nickName, description, GH_ParamAccess.item);

            GC.KeepAlive(this);
        }

        protected override Bitmap Icon
        {
            get
            {
                var result = (Bitmap)LocalizedResources.ResourceManager.GetObject("IfcTag");
                GC.KeepAlive(this);
                return result;
            }
        }
    }
}
