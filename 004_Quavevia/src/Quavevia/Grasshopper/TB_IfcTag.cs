/*
 * Grasshopper component that copies one geometry and attaches four IFC text values to the copy:
 * type, name, description and tag. Inputs 1 to 4 are read into an array whose index i pairs with
 * Params.Input[i + 1], so the input order and the array must stay aligned. Each value is stored as
 * a user string and also passed to Module1.SetGeometryProperty. The tagged copy is the single
 * output.
 */
using System;
using System.Drawing;

using Grasshopper.Kernel;
using Rhino.Geometry;
using Rhino.DocObjects;
using Grasshopper.Kernel.Types;

namespace Quavevia.Grasshopper
{
    public class TB_IfcTag : TB_BakeComponent
    {

        public TB_IfcTag() : base ("Ifc Tag", "IfcTag", "Set IFC Properties to Rhino Object.", "VisualARQ", "D.Generics")
        {
        }
    
        public override Guid ComponentGuid
        {
            get
            {
                // Saved definitions refer to this component by this Guid, so it must not change.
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
            // The type defaults to "IfcBuildingElementProxy"; name, description and tag default to
            // empty strings.
            pManager.AddTextParameter(name, nickName, description, GH_ParamAccess.item, "IfcBuildingElementProxy");

            description = "Ifc Name";
            nickName = "N";
            name = "Name";
            pManager.AddTextParameter(name, nickName, description, GH_ParamAccess.item, "");

            description = "Ifc Description";
            nickName = "D";
            name = "Description";
            pManager.AddTextParameter(name, nickName, description, GH_ParamAccess.item, "");

            // The description strings "Ifc Type", "Ifc Name", "Ifc Description" and "Ifc Tag"
            // become property keys during the solve, so editing them changes the keys that are
            // written.
            description = "Ifc Tag";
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

        protected override unsafe void SolveInstance(IGH_DataAccess DA)
        {
            IGH_GeometricGoo geometry = null;
            // The four slots hold type, name, description and tag, read from inputs 1 to 4.
            string[] values = new string[4];
            if (!GetDataGeometry(DA, 0, ref geometry))
                return;
            // A failed read of any text input ends the solve with no output.
            for (int i = 0; i < values.Length; i++)
                if (!GetDataString(DA, i + 1, ref values[i]))
                    return;
            // Duplicate gives a copy, so the incoming geometry is not altered. If conversion
            // returns null, ?. skips Duplicate and the next line ends the solve with no output.
            GeometryBase result = GH_Convert.ToGeometryBase(geometry)?.Duplicate();
            if (result == null)
                return;
            // Only the type value passes through Module1.IfcTypeName before it is stored; the
            // other three are stored as read.
            values[0] = Module1.IfcTypeName(values[0]);
            // Each value is kept as a text property of the object, named by its input's description.
            for (int i = 0; i < values.Length; i++)
            {
                IGH_Param input = Params.Input[i + 1];
                result.SetUserString(input.Description, values[i]);
                // Called once per value with the class from Module1.GetClassByType(0), the input's
                // description and name, and this component's NickName.
                Module1.SetGeometryProperty(result, Module1.GetClassByType(0), false, input.Description, NickName, input.Name);
            }
            DA.SetData(0, result);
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
