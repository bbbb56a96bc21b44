// Stand-in for Grasshopper's standard parameters (Grasshopper.Kernel.Parameters).
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GH_IO.Serialization;
using Grasshopper.Kernel.Types;

namespace Grasshopper.Kernel.Parameters
{
    /// <summary>
    /// Value is only clamped to Minimum..Maximum here, whereas the Grasshopper slider also rounds
    /// the value to its decimal places and accuracy type, which this stub does not have.
    /// </summary>
    public class Param_Number : GH_PersistentParam<GH_Number>
    {
        public Param_Number() : base(new GH_InstanceDescription("Number", "Num", "Contains a collection of floating point numbers", "Params", "Primitive"))
        {
        }

        public override Guid ComponentGuid => new Guid("f332c7b1-627f-4731-a4e6-c1a98ef62d72");
        public bool AngleParameter { get; set; }
        public bool UseDegrees { get; set; }

        protected override void CollectVolatileData_Custom()
        {
            base.CollectVolatileData_Custom();
            ToRadians();
        }

        protected override void CollectVolatileData_FromSources()
        {
            base.CollectVolatileData_FromSources();
            ToRadians();
        }

        void ToRadians()
        {
            if (AngleParameter && UseDegrees)
            {
                foreach (List<GH_Number> branch in m_data.Branches)
                {
                    for (int i = 0; i < branch.Count; i++)
                    {
                        branch[i] = branch[i] == null ? null : new GH_Number(branch[i].Value * Math.PI / 180.0);
                    }
                }
            }
        }

        public override void AppendAdditionalMenuItems(ToolStripDropDown menu)
        {
            if (AngleParameter)
            {
                Menu_AppendItem(menu, "Degrees", (s, e) => { RecordUndoEvent("Degrees"); UseDegrees = !UseDegrees; ExpireSolution(true); }, true, UseDegrees);
            }
            base.AppendAdditionalMenuItems(menu);
        }

        public override bool Write(GH_IWriter writer)
        {
            writer.SetBoolean("AngleParameter", AngleParameter);
            writer.SetBoolean("UseDegrees", UseDegrees);
            return base.Write(writer);
        }

        public override bool Read(GH_IReader reader)
        {
            AngleParameter = reader.GetBoolean("AngleParameter");
            UseDegrees = reader.GetBoolean("UseDegrees");
            return base.Read(reader);
        }
    }

    public class Param_Integer : GH_PersistentParam<GH_Integer>
    {
        readonly List<KeyValuePair<string, int>> m_named = new List<KeyValuePair<string, int>>();

        public Param_Integer() : base(new GH_InstanceDescription("Integer", "Int", "Contains a collection of integer numbers", "Params", "Primitive"))
        {
        }

        public override Guid ComponentGuid => new Guid("eee16df9-6cc1-4171-911c-0d5d967a79f5");

        public void AddNamedValue(string name, int value) => m_named.Add(new KeyValuePair<string, int>(name, value));
    }

    public class Param_String : GH_PersistentParam<GH_String>
    {
        public Param_String() : base(new GH_InstanceDescription("Text", "Txt", "Contains a collection of text fragments", "Params", "Primitive"))
        {
        }

        public override Guid ComponentGuid => new Guid("1835dc47-1e4d-4682-b5a1-981254694bc3");
    }

    public class Param_Boolean : GH_PersistentParam<GH_Boolean>
    {
        public Param_Boolean() : base(new GH_InstanceDescription("Boolean", "Bool", "Contains a collection of boolean values", "Params", "Primitive"))
        {
        }

        public override Guid ComponentGuid => new Guid("34aaff93-0bae-4fd1-b257-c527441f64dd");
    }

    public class Param_Colour : GH_PersistentParam<GH_Colour>
    {
        public Param_Colour() : base(new GH_InstanceDescription("Colour", "Col", "Contains a collection of RGB colours", "Params", "Primitive"))
        {
        }

        public override Guid ComponentGuid => new Guid("8100dac7-1cde-4f41-8e87-e8e529619eef");
    }

    public class Param_GenericObject : GH_PersistentParam<IGH_Goo>
    {
        public Param_GenericObject() : base(new GH_InstanceDescription("Generic Data", "Data", "Contains a collection of generic data", "Params", "Primitive"))
        {
        }

        public override Guid ComponentGuid => new Guid("a02c557e-7fb1-4a15-8e0a-4f778b5204bd");
        protected override IGH_Goo InstantiateT() => null;
    }

    public class Param_Geometry : GH_PersistentGeometryParam<IGH_GeometricGoo>, IGH_PreviewObject, IGH_BakeAwareObject
    {
        public Param_Geometry() : base(new GH_InstanceDescription("Geometry", "Geo", "Contains a collection of generic geometry", "Params", "Geometry"))
        {
        }

        public override Guid ComponentGuid => new Guid("0c78cb2c-99e8-41c9-8a93-cf4098a3024b");
        protected override IGH_GeometricGoo InstantiateT() => null;
    }

    public class Param_Point : GH_PersistentGeometryParam<GH_Point>, IGH_PreviewObject, IGH_BakeAwareObject
    {
        public Param_Point() : base(new GH_InstanceDescription("Point", "Pt", "Contains a collection of three-dimensional points", "Params", "Geometry"))
        {
        }

        public override Guid ComponentGuid => new Guid("bab294c7-51ee-44e3-bc67-2c92493e090c");
    }

    public class Param_Vector : GH_PersistentGeometryParam<GH_Vector>, IGH_PreviewObject
    {
        public Param_Vector() : base(new GH_InstanceDescription("Vector", "Vec", "Contains a collection of three-dimensional vectors", "Params", "Geometry"))
        {
        }

        public override Guid ComponentGuid => new Guid("85ed2f46-bd3d-42d1-b5bb-67290ec29998");
    }

    public class Param_Line : GH_PersistentGeometryParam<GH_Line>, IGH_PreviewObject, IGH_BakeAwareObject
    {
        public Param_Line() : base(new GH_InstanceDescription("Line", "Ln", "Contains a collection of line segments", "Params", "Geometry"))
        {
        }

        public override Guid ComponentGuid => new Guid("f42a8c87-58d0-4908-b18f-afe13307e228");
    }

    public class Param_Curve : GH_PersistentGeometryParam<GH_Curve>, IGH_PreviewObject, IGH_BakeAwareObject
    {
        public Param_Curve() : base(new GH_InstanceDescription("Curve", "Crv", "Contains a collection of generic curves", "Params", "Geometry"))
        {
        }

        public override Guid ComponentGuid => new Guid("b67bee9a-c1a0-495d-980f-e0732bb7695f");
    }
}
