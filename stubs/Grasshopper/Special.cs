// Stand-in for Grasshopper's special input objects (Grasshopper.Kernel.Special): sliders, dial,
// digit scroller, toggle and value list, each a parameter that outputs its own value.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using GH_IO.Serialization;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;

namespace Grasshopper.Kernel.Special
{
    public class GH_SliderBase
    {
        decimal m_value;

        public decimal Minimum { get; set; }
        public decimal Maximum { get; set; } = 10;

        public decimal Value
        {
            get => m_value;
            set => m_value = Math.Max(Minimum, Math.Min(Maximum, value));
        }
    }

    public class GH_DigitScrollerBase
    {
        public decimal Value { get; set; }
    }

    public abstract class GH_ValueParam<T> : GH_Param<T> where T : class, IGH_Goo
    {
        protected GH_ValueParam(string name, string nickname, string description)
            : base(new GH_InstanceDescription(name, nickname, description, "Params", "Input"), GH_ParamAccess.item)
        {
        }

        public string ImpliedNickName => string.IsNullOrWhiteSpace(NickName) ? Name : NickName;

        protected abstract IEnumerable<T> Values { get; }

        protected override void CollectVolatileData_Custom()
        {
            m_data.AppendRange(Values, new Data.GH_Path(0));
        }
    }

    public class GH_NumberSlider : GH_ValueParam<GH_Number>
    {
        public GH_NumberSlider() : base("Number Slider", "", "Numeric slider for single values")
        {
        }

        public override Guid ComponentGuid => new Guid("1660aabc-e95a-431e-b3a3-74690443e114");
        public GH_SliderBase Slider { get; } = new GH_SliderBase();
        protected override IEnumerable<GH_Number> Values => new[] { new GH_Number((double)Slider.Value) };

        public void SetSliderValue(decimal value)
        {
            Slider.Value = value;
            ExpireSolution(true);
        }

        public override bool Write(GH_IWriter writer)
        {
            writer.SetString("Slider", string.Join(" ", Slider.Minimum, Slider.Maximum, Slider.Value));
            return base.Write(writer);
        }

        public override bool Read(GH_IReader reader)
        {
            decimal[] v = reader.GetString("Slider").Split(' ').Select(x => decimal.Parse(x, CultureInfo.InvariantCulture)).ToArray();
            Slider.Minimum = v[0];
            Slider.Maximum = v[1];
            Slider.Value = v[2];
            return base.Read(reader);
        }
    }

    public class GH_DigitScroller : GH_ValueParam<GH_Number>
    {
        public GH_DigitScroller() : base("Digit Scroller", "", "Numeric scroller for single numbers")
        {
        }

        public override Guid ComponentGuid => new Guid("17f57ee8-16d0-4a02-b711-8549bd6d0f32");
        public GH_DigitScrollerBase Scroller { get; } = new GH_DigitScrollerBase();
        protected override IEnumerable<GH_Number> Values => new[] { new GH_Number((double)Scroller.Value) };
    }

    public class GH_DialKnob : GH_ValueParam<GH_Number>
    {
        public GH_DialKnob() : base("Control Knob", "Knob", "A knob for a single number")
        {
        }

        public override Guid ComponentGuid => new Guid("45ecb24c-c855-4bee-be0c-4b2827bca218");
        public decimal Value { get; set; }
        public bool Limit { get; set; }
        public decimal Minimum { get; set; }
        public decimal Maximum { get; set; } = 10;
        protected override IEnumerable<GH_Number> Values => new[] { new GH_Number((double)(Limit ? Math.Max(Minimum, Math.Min(Maximum, Value)) : Value)) };
    }

    public class GH_BooleanToggle : GH_ValueParam<GH_Boolean>
    {
        public GH_BooleanToggle() : base("Boolean Toggle", "Toggle", "Boolean (true/false) toggle")
        {
        }

        public override Guid ComponentGuid => new Guid("a321b9c3-5ae2-4a36-af5d-ef1fc42c9c04");
        public bool Value { get; set; }
        protected override IEnumerable<GH_Boolean> Values => new[] { new GH_Boolean(Value) };

        public override bool Write(GH_IWriter writer)
        {
            writer.SetBoolean("ToggleValue", Value);
            return base.Write(writer);
        }

        public override bool Read(GH_IReader reader)
        {
            Value = reader.GetBoolean("ToggleValue");
            return base.Read(reader);
        }
    }

    public class GH_MultiDimensionalSlider : GH_ValueParam<GH_Point>
    {
        public GH_MultiDimensionalSlider() : base("MD Slider", "", "A multidimensional slider")
        {
        }

        public override Guid ComponentGuid => new Guid("5566ed90-0fc4-43b4-9614-3aefb8f9039b");
        public Point3d Value { get; set; }
        public Interval XInterval { get; set; } = new Interval(0, 1);
        public Interval YInterval { get; set; } = new Interval(0, 1);
        public Interval ZInterval { get; set; } = new Interval(0, 1);
        protected override IEnumerable<GH_Point> Values => new[] { new GH_Point(Value) };
    }

    public class GH_ValueListItem
    {
        public GH_ValueListItem(string name, string expression)
        {
            Name = name;
            Expression = expression;
        }

        public string Name { get; set; }
        public string Expression { get; set; }
        public bool Selected { get; set; }

        public IGH_Goo Value
        {
            // Grasshopper evaluates the item's expression; this stub only recognises a quoted
            // string or an invariant-culture number and otherwise returns the trimmed text as a
            // string.
            get
            {
                string e = Expression.Trim();
                if (e.Length > 1 && e[0] == '"' && e[e.Length - 1] == '"')
                {
                    return new GH_String(e.Substring(1, e.Length - 2));
                }
                return double.TryParse(e, NumberStyles.Float, CultureInfo.InvariantCulture, out double d) ? new GH_Number(d) : (IGH_Goo)new GH_String(e);
            }
        }
    }

    public class GH_ValueList : GH_ValueParam<IGH_Goo>
    {
        public GH_ValueList() : base("Value List", "List", "Provides a list of preset values to choose from")
        {
        }

        public override Guid ComponentGuid => new Guid("35731d8e-b977-4f29-a85f-5141c014fe7c");
        public List<GH_ValueListItem> ListItems { get; } = new List<GH_ValueListItem>();
        public List<GH_ValueListItem> SelectedItems => ListItems.Where(i => i.Selected).ToList();
        protected override IEnumerable<IGH_Goo> Values => SelectedItems.Select(i => i.Value);
        protected override IGH_Goo InstantiateT() => null;

        public void SelectItem(int index)
        {
            for (int i = 0; i < ListItems.Count; i++)
            {
                ListItems[i].Selected = i == index;
            }
            ExpireSolution(true);
        }
    }
}
