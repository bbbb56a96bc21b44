/*
 * Tests the Quavevia hatch, block, IFC tag and parameter components on a Grasshopper document that
 * is solved as the host solves it, with a new active Rhino document for each test. Set writes
 * persistent data by reflection, Wire joins outputs to inputs by index, and Out and Value read
 * solved outputs; Options and Block build the option and block components that other tests feed
 * from. Click drives a component's context menu, and answers queued in Rhino.UI.Dialogs.Answers
 * give what a dialog reads as typed text. The tests share that static queue and the active
 * document, so the assembly attribute makes them run one at a time.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GH_IO.Serialization;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Quavevia.Grasshopper;
using Quavevia.Grasshopper.Components;
using Quavevia.Grasshopper.Types;
using Rhino;
using Rhino.Geometry;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Quavevia.Grasshopper.Tests
{
    // Each test builds a document the way the host does: components added, values set, wired, solved.
    public class JobTests
    {
        readonly GH_Document doc = new GH_Document();

        /// <summary>
        /// xUnit builds a new instance for each test, so each test starts with its own active
        /// document and an empty answer queue.
        /// </summary>
        public JobTests()
        {
            RhinoDoc.ActiveDoc = new RhinoDoc();
            Rhino.UI.Dialogs.Answers.Clear();
        }

        T Add<T>() where T : IGH_DocumentObject, new()
        {
            T obj = new T();
            doc.AddObject(obj, false);
            return obj;
        }

        /// <summary>
        /// Reflection is needed because SetPersistentData is not on IGH_Param; the values array is
        /// passed as one argument.
        /// </summary>
        static void Set(IGH_Param p, params object[] values) => p.GetType().GetMethod("SetPersistentData").Invoke(p, new object[] { values });
        static void Set(GH_Component c, int input, params object[] values) => Set(c.Params.Input[input], values);
        static void Wire(GH_Component to, int input, GH_Component from, int output) => to.Params.Input[input].AddSource(from.Params.Output[output]);
        static List<IGH_Goo> Out(IGH_Param p) => p.VolatileData.AllData(true).ToList();
        static List<IGH_Goo> Out(GH_Component c, int output) => Out(c.Params.Output[output]);
        /// <summary>
        /// Single throws unless the output holds exactly one item; ScriptVariable gives its plain
        /// value.
        /// </summary>
        static object Value(GH_Component c, int output) => Out(c, output).Single().ScriptVariable();
        /// <summary>
        /// All error messages are joined with "|", so one string comparison covers several
        /// messages.
        /// </summary>
        static string Errors(IGH_ActiveObject c) => string.Join("|", c.RuntimeMessages(GH_RuntimeMessageLevel.Error));
        /// <summary>
        /// A closed square from (a, a) to (b, b) at height 0, with its first point repeated.
        /// </summary>
        static PolylineCurve Square(double a, double b) => new PolylineCurve(new[] { new Point3d(a, a, 0), new Point3d(b, a, 0), new Point3d(b, b, 0), new Point3d(a, b, 0), new Point3d(a, a, 0) });

        static void Click(IGH_DocumentObject obj, string text)
        {
            using (ToolStripDropDown menu = new ToolStripDropDown())
            {
                obj.AppendMenuItems(menu);
                // First takes the first item with exactly this text; the menu is disposed after
                // the click.
                menu.Items.OfType<ToolStripMenuItem>().First(i => i.Text == text).PerformClick();
            }
        }

        /// <summary>
        /// Inputs by index: 0 pattern name, 1 angle, 2 scale.
        /// </summary>
        TB_HatchOptionCreate Options(string pattern, double angle, double scale)
        {
            TB_HatchOptionCreate o = Add<TB_HatchOptionCreate>();
            Set(o, 0, pattern);
            Set(o, 1, angle);
            Set(o, 2, scale);
            return o;
        }

        /// <summary>
        /// Inputs by index: 0 geometry list, 1 block name, 2 base point.
        /// </summary>
        TB_BlockCreate Block(string name, Point3d origin, params object[] geometry)
        {
            TB_BlockCreate b = Add<TB_BlockCreate>();
            Set(b, 0, geometry);
            Set(b, 1, name);
            Set(b, 2, origin);
            return b;
        }

        [Fact]
        public void CreateHatch_SplitsLoopsAndClipsPatternLinesToThem()
        {
            TB_HatchCreate h = Add<TB_HatchCreate>();
            // Nested squares 0 to 10, 4 to 6 and 4.5 to 5.5: the outer square and the innermost
            // island come back as outer loops, and the middle square as the single inner loop.
            Set(h, 0, Square(0, 10), Square(4, 6), Square(4.5, 5.5));
            Wire(h, 1, Options("Hatch1", 0, 1), 0);
            doc.NewSolution(false);
            TB_Hatch hatch = (TB_Hatch)Out(h, 0).Single();
            List<Curve> outer = null, inner = null;
            hatch.BoundaryCurves(ref outer, ref inner);
            Assert.Equal(new[] { 2, 1 }, new[] { outer.Count, inner.Count });
            Assert.Equal(new BoundingBox(Point3d.Origin, new Point3d(10, 10, 0)).ToString(), hatch.Boundingbox.ToString());
            Assert.NotEmpty(hatch.Wires);
            foreach (Line l in hatch.Wires)
            {
                Point3d m = l.PointAt(0.5);
                // Each line runs at 45 degrees, |dx / dy| = 1, for this pattern at angle 0.
                Assert.Equal(1.0, Math.Abs(l.Direction.X / l.Direction.Y), 6);
                // No line's midpoint lies in the hole, the ring between 4–6 and 4.5–5.5; only
                // midpoints are checked.
                Assert.False(m.X > 4 && m.X < 6 && m.Y > 4 && m.Y < 6 && !(m.X > 4.5 && m.X < 5.5 && m.Y > 4.5 && m.Y < 5.5));
            }
        }

        [Fact]
        public void ObsoleteCreateHatch_TakesPatternRotationAndScaleAsInputs()
        {
            TB_HatchCreate_OBSOLETE h = Add<TB_HatchCreate_OBSOLETE>();
            // The old component takes a single curve at input 0 and pattern, angle and scale as
            // inputs 1 to 3.
            Set(h, 0, new Circle(new Point3d(5, 5, 0), 4));
            Set(h, 1, "grid");
            Set(h, 2, Math.PI / 6);
            Set(h, 3, 2.0);
            doc.NewSolution(false);
            TB_Hatch hatch = (TB_Hatch)Out(h, 0).Single();
            Assert.Equal(new object[] { "grid", Math.PI / 6, 2.0 }, new object[] { hatch.Option().patternName(), hatch.Option().patternAngle(), hatch.Option().patternScale() });
            Assert.Equal(6, hatch.Wires.Length);
            // Every line starts on the circle of radius 4, checked to one decimal.
            Assert.All(hatch.Wires, l => Assert.Equal(4.0, l.From.DistanceTo(new Point3d(5, 5, 0)), 1));
        }

        [Fact]
        public void HatchExplode_GivesBoundariesInnerLinesAndOptions()
        {
            TB_HatchCreate h = Add<TB_HatchCreate>();
            Set(h, 0, Square(0, 10), Square(4, 6));
            Wire(h, 1, Options("Grid", 0, 2), 0);
            TB_HatchExplode e = Add<TB_HatchExplode>();
            Wire(e, 0, h, 0);
            doc.NewSolution(false);
            // The explode outputs by index: outer loops, inner loops, the pattern lines (as many
            // as the hatch's wires) and the option.
            Assert.Equal(new[] { 1, 1 }, new[] { Out(e, 0).Count, Out(e, 1).Count });
            Assert.Equal(((TB_Hatch)Out(h, 0)[0]).Wires.Length, Out(e, 2).Count);
            Assert.Equal("Grid", ((TB_HatchOption)Out(e, 3).Single()).patternName());
        }

        [Fact]
        public void HatchOptions_RoundTripThroughDeconstruct()
        {
            TB_HatchOptionComponents d = Add<TB_HatchOptionComponents>();
            Wire(d, 0, Options("Hatch2", 0.25, 3), 0);
            doc.NewSolution(false);
            // The scale, given as the integer 3, comes back as the double 3.0.
            Assert.Equal(new object[] { "Hatch2", 0.25, 3.0 }, new[] { Value(d, 0), Value(d, 1), Value(d, 2) });
        }

        [Fact]
        public void ObsoleteHatchOptions_CarryTheColour()
        {
            TB_HatchOptionCreate_OBSOLETE o = Add<TB_HatchOptionCreate_OBSOLETE>();
            Set(o, 0, "Hatch1");
            // The old option also takes a colour at input 3; angle and scale are left unset and
            // read back as 0 and 1.
            Set(o, 3, Color.Red);
            TB_HatchOptionComponents_OBSOLETE d = Add<TB_HatchOptionComponents_OBSOLETE>();
            Wire(d, 0, o, 0);
            doc.NewSolution(false);
            Assert.Equal(new object[] { "Hatch1", 0.0, 1.0 }, new[] { Value(d, 0), Value(d, 1), Value(d, 2) });
            // Colours are compared by ARGB because Color equality also compares whether a colour
            // is a named one.
            Assert.Equal(Color.Red.ToArgb(), ((Color)Value(d, 3)).ToArgb());
        }

        [Fact]
        public void BlockDefinition_GoesIntoTheDocumentAndDecomposes()
        {
            TB_BlockExplode x = Add<TB_BlockExplode>();
            // A square and a circle, with the base point (5, 5).
            Wire(x, 0, Block("Table", new Point3d(5, 5, 0), Square(0, 10), new Circle(new Point3d(5, 5, 0), 2)), 0);
            doc.NewSolution(false);
            Assert.Equal(new object[] { "Table", new Point3d(5, 5, 0) }, new[] { Value(x, 0), Value(x, 1) });
            Assert.Equal(2, Out(x, 2).Count);
            // The block definition was also added to the active document under its name.
            Assert.Equal("Table", RhinoDoc.ActiveDoc.InstanceDefinitions.Single().Name);
        }

        [Fact]
        public void BlockInstance_PlacesTheBlockByPointNormalRotationAndScale()
        {
            TB_BlockRefCreate i = Add<TB_BlockRefCreate>();
            // Inputs by index: 0 block, 1 placement point, 3 rotation, 4 scale; input 2 is left
            // unset and reads back as the Z axis.
            Wire(i, 0, Block("Table", new Point3d(5, 5, 0), Square(0, 10)), 0);
            Set(i, 1, new Point3d(100, 0, 0));
            Set(i, 3, Math.PI / 2);
            Set(i, 4, new Vector3d(2, 1, 1));
            TB_BlockRefComponents k = Add<TB_BlockRefComponents>();
            Wire(k, 0, i, 0);
            doc.NewSolution(false);
            Assert.Equal(new object[] { "Table", new Point3d(100, 0, 0), Vector3d.ZAxis, Math.PI / 2, new Vector3d(2, 1, 1) }, new[] { Out(k, 0).Single().ToString(), Value(k, 1), Value(k, 2), Value(k, 3), Value(k, 4) });
            // The 10 x 10 square about its base point, stretched 2x along X, then turned a quarter.
            Assert.Equal(new BoundingBox(new Point3d(95, -10, 0), new Point3d(105, 10, 0)).ToString(), ((TB_BlockReference)Out(i, 0)[0]).Boundingbox.ToString());
        }

        [Fact]
        public void IfcTag_WritesTypeNameDescriptionAndTagAsTextProperties()
        {
            TB_IfcTag t = Add<TB_IfcTag>();
            // Input 1 is the type code "4", input 2 the name and input 4 the tag; input 3, the
            // description, is left unset, and its user string reads back as null.
            Set(t, 0, new Circle(Point3d.Origin, 1));
            Set(t, 1, "4");
            Set(t, 2, "Main door");
            Set(t, 4, "D-01");
            doc.NewSolution(false);
            GeometryBase g = (GeometryBase)Value(t, 0);
            Assert.Equal(new[] { "IfcDoor", "Main door", null, "D-01" }, new[] { "Ifc Type", "Ifc Name", "Ifc Description", "Ifc Tag" }.Select(g.GetUserString));
            // The Grasshopper property strings record four properties, and the one numbered 3 is
            // the tag, a text property scoped to the object.
            Assert.Equal(new[] { "4", "Ifc Tag", "IfcTag", "TbRxTextString", "ByObject" }, new[] { "__GH_NumProperties__", "__GH_PropName_3__", "__GH_PropCateg_3__", "__GH_PropType_3__", "__GH_PropScope_3__" }.Select(g.GetUserString));
        }

        [Fact]
        public void Parameters_ReferenceDocumentObjectsOfTheirClassAndReloadThem()
        {
            TB_HatchCreate h = Add<TB_HatchCreate>();
            // The hatch has no option wired; baking gives ids[0] for it and ids[1] for the block
            // reference.
            Set(h, 0, Square(0, 4));
            TB_BlockRefCreate i = Add<TB_BlockRefCreate>();
            Wire(i, 0, Block("Dot", Point3d.Origin, new Circle(Point3d.Origin, 1)), 0);
            doc.NewSolution(false);
            List<Guid> ids = new List<Guid>();
            h.BakeGeometry(RhinoDoc.ActiveDoc, ids);
            i.BakeGeometry(RhinoDoc.ActiveDoc, ids);
            TB_HatchParam hp = Add<TB_HatchParam>();
            // Only the block reference is selected, so setting a hatch finds none and leaves the
            // data empty.
            RhinoDoc.ActiveDoc.SelectedObjects.Add(ids[1]);
            Click(hp, "Set one TB_Hatch");
            Assert.Empty(hp.PersistentData.AllData(true));
            // The block reference stays selected too, and the hatch is still the object taken.
            RhinoDoc.ActiveDoc.SelectedObjects.Add(ids[0]);
            Click(hp, "Set one TB_Hatch");
            TB_BlockParam bp = Add<TB_BlockParam>();
            // The block is looked up by the typed name, and "dot" finds "Dot", so case is ignored.
            Rhino.UI.Dialogs.Answers.Enqueue("dot");
            Click(bp, "Set one TB_Block");
            Guid text = RhinoDoc.ActiveDoc.Objects.Add(new TextEntity { PlainText = "Gate", Plane = Plane.WorldXY }, RhinoDoc.ActiveDoc.CreateDefaultAttributes());
            TB_TextParam tp = Add<TB_TextParam>();
            RhinoDoc.ActiveDoc.SelectedObjects.Add(text);
            Click(tp, "Set one Text");
            // Writing to a chunk and reading into a new parameter carries the reference; the full
            // solve reloads the hatch from the document, with its 0 to 4 boundary.
            GH_Chunk chunk = new GH_Chunk("Param", 0);
            hp.Write(chunk);
            TB_HatchParam copy = Add<TB_HatchParam>();
            copy.Read(chunk);
            doc.NewSolution(true);
            Assert.Equal(ids[0], ((TB_Hatch)Out(copy).Single()).ReferenceID);
            Assert.Equal(4, ((TB_Hatch)Out(copy).Single()).BoundaryCurvesAll()[0].GetBoundingBox(true).Max.X);
            Assert.Equal("Dot", Out(bp).Single().ToString());
            Assert.Equal(text, ((TB_Text)Out(tp).Single()).ReferenceID);
            // Baking the text parameter adds a copy, and its text is read back from the last id.
            tp.BakeGeometry(RhinoDoc.ActiveDoc, ids);
            Assert.Equal("Gate", ((TextEntity)RhinoDoc.ActiveDoc.Objects.Find(ids.Last()).Geometry).PlainText);
        }

        /// <summary>
        /// A subclass with a fixed component id, so the generic base can be added to a document;
        /// Delete exposes DeleteInput for the checks below.
        /// </summary>
        class Picker : TB_ContextualEntityParam<TB_Entity>
        {
            public Picker() : base("Picker", "Pick", "", "", "") { }
            public override Guid ComponentGuid => new Guid("{5B1C7E2A-3D4F-4A6B-9C8D-7E6F5A4B3C2D}");
            public bool Delete => DeleteInput;
        }

        [Fact]
        public void ContextualParameter_PicksByClassFilterAndKeepsItsSettings()
        {
            TB_HatchCreate h = Add<TB_HatchCreate>();
            TB_BlockRefCreate i = Add<TB_BlockRefCreate>();
            Wire(i, 0, Block("Dot", Point3d.Origin, new Circle(Point3d.Origin, 1)), 0);
            doc.NewSolution(false);
            List<Guid> ids = new List<Guid>();
            h.BakeGeometry(RhinoDoc.ActiveDoc, ids);
            i.BakeGeometry(RhinoDoc.ActiveDoc, ids);
            RhinoDoc.ActiveDoc.SelectedObjects.AddRange(ids);
            Picker p = Add<Picker>();
            // An upper limit of 5 lets auto assignment take both selected objects.
            p.AtMost = 5;
            Assert.True(p.AutoAssignContextualData(new GH_ParameterContext()));
            Assert.Equal(2, p.ContextualData.Count());
            // Clicking TB_Hatch takes hatches out of the classes picked, as the later pick of only
            // the block reference shows; the next clicks turn on deletion and set the prompt.
            Click(p, "TB_Hatch");
            Click(p, "Delete input after solve");
            Rhino.UI.Dialogs.Answers.Enqueue("Pick blocks");
            Click(p, "Prompt…");
            Assert.True(p.AutoAssignContextualData(new GH_ParameterContext()));
            Assert.Equal(ids[1], ((TB_Entity)p.ContextualData.Single()).ReferenceID);
            GH_Chunk chunk = new GH_Chunk("Param", 0);
            p.Write(chunk);
            Picker copy = Add<Picker>();
            copy.Read(chunk);
            // The copy reads the prompt, the upper limit and the delete flag from the chunk; the
            // stored class mask's low two bits read 2 after the TB_Hatch click.
            Assert.Equal(new object[] { "Pick blocks", 5, true, 2L }, new object[] { copy.ImpliedPrompt, copy.AtMost, copy.Delete, chunk.GetInt64("AllowedClassSetMask") & 3 });

            // With no lower limit the picks are still asked for, up to the upper one.
            p.AtLeast = 0;
            Assert.True(p.AutoAssignContextualData(new GH_ParameterContext()));
            Assert.Single(p.ContextualData);
        }

        [Fact]
        public void HatchPatternAndEnumParameters_SetTheirValueFromTheMenu()
        {
            TB_HatchPatternParam pp = Add<TB_HatchPatternParam>();
            Rhino.UI.Dialogs.Answers.Enqueue("none such");
            // An unknown pattern name sets nothing.
            Click(pp, "Set one Hatch Pattern");
            Assert.Empty(pp.PersistentData.AllData(true));
            Rhino.UI.Dialogs.Answers.Enqueue("grid");
            // "grid" finds the document's "Grid" pattern, so case is ignored.
            Click(pp, "Set one Hatch Pattern");
            doc.NewSolution(false);
            Assert.Equal("Grid", Out(pp).Single().ToString());
            // The named values as AddEnumParameter adds them; a click on one sets it and re-solves what the parameter feeds.
            Param_Enum en = Add<Param_Enum>();
            string[] names = { "First", "Second", "Third" };
            for (int i = 0; i < names.Length; i++)
                en.AddNamedValue(names[i], i + 1, new Bitmap(1, 1));
            TB_HatchOptionCreate fed = Options("Solid", 0, 1);
            // The enum feeds the option's angle input, so its value shows up as the angle.
            fed.Params.Input[1].AddSource(en);
            // A new menu on each call, so Checked reflects the current value; only the items named
            // above are kept.
            List<ToolStripMenuItem> Items()
            {
                ToolStripDropDown menu = new ToolStripDropDown();
                en.AppendMenuItems(menu);
                return menu.Items.OfType<ToolStripMenuItem>().Where(i => names.Contains(i.Text)).ToList();
            }
            Assert.Equal(names, Items().Select(i => i.Text));
            Assert.All(Items(), i => Assert.NotNull(i.Image));
            // The second item holds the value 2, which becomes the angle 2.0 and the only checked
            // item.
            Items()[1].PerformClick();
            Assert.Equal(2.0, ((TB_HatchOption)Out(fed, 0).Single()).patternAngle());
            Assert.Equal(new[] { false, true, false }, Items().Select(i => i.Checked));
        }

        [Fact]
        public void BakeComponents_AddTheirOutputsToTheDocument()
        {
            TB_HatchCreate h = Add<TB_HatchCreate>();
            // Two separate squares in one hatch with the pattern "Hatch2".
            Set(h, 0, Square(0, 4), Square(6, 8));
            Wire(h, 1, Options("Hatch2", 0, 1), 0);
            TB_IfcTag t = Add<TB_IfcTag>();
            // No type code is set, and the tag bakes with IfcBuildingElementProxy as its type.
            Set(t, 0, Square(0, 1));
            doc.NewSolution(false);
            List<Guid> ids = new List<Guid>();
            h.BakeGeometry(RhinoDoc.ActiveDoc, ids);
            t.BakeGeometry(RhinoDoc.ActiveDoc, ids);
            Hatch baked = (Hatch)RhinoDoc.ActiveDoc.Objects.Find(ids[0]).Geometry;
            // The baked hatch's pattern index resolves to "Hatch2" among the document's patterns.
            Assert.Equal(new object[] { 3, "Hatch2" }, new object[] { RhinoDoc.ActiveDoc.Objects.Count, RhinoDoc.ActiveDoc.HatchPatterns[baked.PatternIndex].Name });
            Assert.Equal("IfcBuildingElementProxy", RhinoDoc.ActiveDoc.Objects.Find(ids[1]).Geometry.GetUserString("Ifc Type"));
        }

        [Fact]
        public void Boundaries_MustBePlanarAndClosed_ScaleMustBePositive()
        {
            TB_HatchCreate open = Add<TB_HatchCreate>();
            // One closed square plus an open polyline: the whole list is rejected.
            Set(open, 0, Square(0, 1), new PolylineCurve(new[] { Point3d.Origin, new Point3d(1, 0, 0), new Point3d(1, 1, 0) }));
            TB_HatchCreate bent = Add<TB_HatchCreate>();
            // Closed but not planar, because its third point is raised to 1, and rejected with the
            // same message.
            Set(bent, 0, new PolylineCurve(new[] { Point3d.Origin, new Point3d(1, 0, 0), new Point3d(1, 1, 1), new Point3d(0, 1, 0), Point3d.Origin }));
            TB_HatchCreate_OBSOLETE single = Add<TB_HatchCreate_OBSOLETE>();
            // A line is not closed, so the old single curve component rejects it.
            Set(single, 0, new Line(Point3d.Origin, new Point3d(1, 0, 0)));
            // A scale of 0 fails the option component's positive check.
            TB_HatchOptionCreate zero = Options("Solid", 0, 0);
            doc.NewSolution(false);
            Assert.All(new GH_Component[] { open, bent, single, zero }, c => Assert.Empty(Out(c, 0)));
            Assert.Equal("Parameter 'B' must be a list of valid planar closed curves.", Errors(open));
            Assert.Equal(Errors(open), Errors(bent));
            Assert.Equal("Parameter 'B' must be a planar closed curve.", Errors(single));
            Assert.Equal("Parameter 'S' with invalid value. Should be positive.", Errors(zero));
        }

        [Fact]
        public void Defaults_UnitCircleAndSolidOption_GiveAHatchWithoutLines()
        {
            TB_HatchCreate h = Add<TB_HatchCreate>();
            // With no input the hatch falls back to a unit circle and the solid option, angle 0
            // and scale 1, with no lines.
            doc.NewSolution(false);
            TB_Hatch hatch = (TB_Hatch)Out(h, 0).Single();
            Assert.Equal(new object[] { "SOLID", 0.0, 1.0, 0 }, new object[] { hatch.Option().patternName(), hatch.Option().patternAngle(), hatch.Option().patternScale(), hatch.Wires.Length });
            Assert.Equal(new BoundingBox(new Point3d(-1, -1, 0), new Point3d(1, 1, 0)).ToString(), hatch.Boundingbox.ToString());
            TB_HatchOption cast = new TB_HatchOption("Grid", 1, 2);
            // Casting from a string keeps only the pattern name; angle and scale return to 0 and
            // 1, not the 1 and 2 the option held.
            Assert.True(cast.CastFrom(new GH_String("Hatch1")));
            Assert.Equal(new object[] { "Hatch1", 0.0, 1.0 }, new object[] { cast.patternName(), cast.patternAngle(), cast.patternScale() });
        }
    }
}
