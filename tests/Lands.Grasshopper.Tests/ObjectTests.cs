/*
 * Builds Grasshopper definitions in memory for each landscape object type and checks what they
 * produce. Each object comes from its create component, fed by its option component and sample
 * geometry, and is taken apart by a splitter component. The tests check the splitter outputs and
 * the error and warning messages, and they bake objects into the active Rhino document. They also
 * test archive round trips and taking baked objects back through a parameter's menu. Create only
 * wires components, and Split adds the splitter and solves the whole test document. Each test gets
 * its own GH_Document, while RhinoDoc.ActiveDoc is shared by all of them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GH_IO.Serialization;
using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Lands.Grasshopper.Components;
using Lands.Grasshopper.Parameters;
using Lands.Grasshopper.Types;
using Rhino;
using Rhino.Geometry;
using Xunit;

namespace Lands.Grasshopper.Tests
{
    public class ObjectTests
    {
        /// <summary>
        /// Loads the plugin assembly into the component server once per test class, so EmitObject
        /// can find its components by name.
        /// </summary>
        static ObjectTests()
        {
            Instances.ComponentServer.LoadAssembly(typeof(GarlaViaComponent).Assembly.Location);
        }

        /// <summary>
        /// xUnit makes a new instance for each test, so every test starts with an empty document.
        /// </summary>
        readonly GH_Document mDoc = new GH_Document();

        static readonly Curve Line10 = new LineCurve(new Point3d(0, 0, 0), new Point3d(10, 0, 0));
        /// <summary>
        /// A closed 10 by 8 rectangle, with its first point repeated to close it. Forest, Parterre
        /// and Zone use it as their boundary.
        /// </summary>
        static readonly Curve Rect = new PolylineCurve(new[] { new Point3d(0, 0, 0), new Point3d(10, 0, 0), new Point3d(10, 8, 0), new Point3d(0, 8, 0), new Point3d(0, 0, 0) });

        // Option values each option component needs, and the geometry inputs of each create component.
        static readonly Dictionary<string, object[]> Options = new Dictionary<string, object[]>
        {
            ["Row"] = new object[] { "numUnits", 3, "separation", 2.0, "alignment", 0, "offset", 0.0, "distribution", 0, "combineElements", 0 },
            ["PlantRow"] = new object[] { "numUnits", 3, "separation", 2.0, "alignment", 0, "offset", 0.0, "distribution", 0, "combineElems", 0 },
            ["Forest"] = new object[] { "distributionMethod", 1, "numUnits", 0, "separation", 1.0, "arraySizeA", 4.0, "arraySizeB", 3.0, "arraySpacing", 0, "arrayRotation", 0.0, "arrayVariation", 0.0 },
            ["Shrub"] = new object[] { "distributionMethod", 0, "linealDensity", 1.0, "density", 2.0, "patternGradient", 0 },
            ["Path"] = new object[] { "detail", 0.5, "justification", 1 },
            ["Pipe"] = new object[] { "section", 0.05, "pressure", 4.0, "material", "PE", "description", "main" },
            ["Sprinkler"] = new object[] { "type", 1, "description", "rotor", "radius", 5.0, "angle", 3.0 },
            ["Zone"] = new object[] { "textAlign", 1, "includeArea", true },
        };

        /// <summary>
        /// Flat name/value pairs for each create component's geometry inputs. An object[] value is
        /// a list of items for one input, such as the Pipe's three points.
        /// </summary>
        static readonly Dictionary<string, object[]> Geometry = new Dictionary<string, object[]>
        {
            ["Plant"] = new object[] { "Position", new Point3d(2, 3, 0) },
            ["Sprinkler"] = new object[] { "Position", new Point3d(5, 5, 0) },
            ["Row"] = new object[] { "PathCurve", Line10 },
            ["PlantRow"] = new object[] { "PathCurve", Line10 },
            ["Forest"] = new object[] { "PathCurve", Rect },
            ["Shrub"] = new object[] { "PathCurve", new ArcCurve(new Circle(Point3d.Origin, 2)) },
            ["Parterre"] = new object[] { "PathCurve", Rect },
            ["Path"] = new object[] { "ProfileCurve", new PolylineCurve(new[] { new Point3d(0, 0, 0), new Point3d(1, 0, 0.2), new Point3d(2, 0, 0) }), "PathCurve", Line10 },
            ["Pipe"] = new object[] { "PointsAndSprinklers", new object[] { new Point3d(0, 0, 0), new Point3d(0, 5, 0), new Point3d(4, 5, 0) } },
            ["Zone"] = new object[] { "BoundaryCurves", new object[] { Rect, new ArcCurve(new Circle(new Point3d(5, 4, 0), 1)) }, "Label", "lawn", "LabelPosition", new Point3d(3, 2, 0) },
        };

        /// <summary>
        /// Adds the object to the test document and returns it with its own type, so a component
        /// can be made and added in one expression.
        /// </summary>
        T Add<T>(T obj) where T : IGH_DocumentObject
        {
            mDoc.AddObject(obj, false);
            return obj;
        }

        /// <summary>
        /// Emits a component by its registered name and adds it to the document.
        /// </summary>
        GH_Component Add(string name) => Add((GH_Component)Instances.ComponentServer.EmitObject(name));

        /// <summary>
        /// IGH_Param does not declare SetPersistentData, so the method is looked up on the runtime
        /// type. An object[] value is passed as a list of items, and any other value is wrapped
        /// into a one-item array.
        /// </summary>
        static void Set(IGH_Param p, object value) => p.GetType().GetMethod("SetPersistentData").Invoke(p, new object[] { value as object[] ?? new[] { value } });

        static IGH_Param In(GH_Component c, string name) => c.Params.Input.First(p => p.Name == name);

        /// <summary>
        /// AllData(true) flattens every branch and skips nulls.
        /// </summary>
        static List<IGH_Goo> Out(GH_Component c, string name) => c.Params.Output.First(p => p.Name == name).VolatileData.AllData(true).ToList();

        static List<Point3d> Points(GH_Component c, string name) => Out(c, name).Select(g => ((GH_Point)g).Value).ToList();

        /// <summary>
        /// Curves compare by bounding box and length, so two curves with the same box and length
        /// count as equal. Every other item compares by its text.
        /// </summary>
        static string Key(IGH_Goo g) => g is GH_Curve c ? c.Value.GetBoundingBox(true) + " " + c.Value.GetLength() : g.ToString();

        // The create component of the object with its option component wired in; options and geometry replace the defaults above.
        GH_Component Create(string obj, object[] options = null, object[] geometry = null)
        {
            // The option component's name differs from the create component's only by the word
            // Option.
            GH_Component create = Add("GarlaVia" + obj + "Create"), option = Add("GarlaVia" + obj + "OptionCreate");
            // Plant and Parterre have no entry in Options, so their option components keep their
            // own defaults.
            options = options ?? (Options.TryGetValue(obj, out object[] o) ? o : new object[0]);
            // Every object name has an entry in Geometry, so an unknown name throws here.
            geometry = geometry ?? Geometry[obj];
            // Steps by two over the name/value pairs. Each value is stored as persistent data at
            // once, so later changes to the array do not reach this component.
            for (int i = 0; i < options.Length; i += 2)
                Set(In(option, (string)options[i]), options[i + 1]);
            for (int i = 0; i < geometry.Length; i += 2)
                Set(In(create, (string)geometry[i]), geometry[i + 1]);
            // Plant rows and forests also need a plant option wired into their option component.
            if (obj == "PlantRow" || obj == "Forest")
                In(option, "plantOption").AddSource(Add("GarlaViaPlantOptionCreate").Params.Output[0]);
            // The option component's first output carries the built option into the create
            // component's Option input.
            In(create, "Option").AddSource(option.Params.Output[0]);
            return create;
        }

        GH_Component Split(GH_Component create, string component)
        {
            GH_Component split = Add(component);
            split.Params.Input[0].AddSource(create.Params.Output[0]);
            // Solves every component added so far, including the create and option components
            // wired by Create.
            mDoc.NewSolution(false);
            return split;
        }

        [Theory]
        [InlineData("Plant")]
        [InlineData("Row")]
        [InlineData("PlantRow")]
        [InlineData("Forest")]
        [InlineData("Shrub")]
        [InlineData("Parterre")]
        [InlineData("Path")]
        [InlineData("Pipe")]
        [InlineData("Sprinkler")]
        [InlineData("Zone")]
        public void ObjectIsMadeTakenApartAndBaked(string obj)
        {
            GH_Component create = Create(obj), split = Split(create, "GarlaVia" + obj + "Components");
            // The create component must raise no errors, and the splitter no warnings.
            Assert.Empty(create.RuntimeMessages(GH_RuntimeMessageLevel.Error).Concat(split.RuntimeMessages(GH_RuntimeMessageLevel.Warning)));
            // Each geometry input must come back unchanged from the splitter output of the same
            // name, compared through Key.
            foreach (IGH_Param input in create.Params.Input.Where(p => p.Name != "Option"))
                Assert.Equal(input.VolatileData.AllData(true).Select(Key), Out(split, input.Name).Select(Key));
            // The splitter's Option output holds one item whose type name is the object's name
            // plus Option, such as GarlaViaRowOption.
            Assert.Equal("GarlaVia" + obj + "Option", Out(split, "Option").Single().GetType().Name);

            List<Guid> ids = new List<Guid>();
            ((IGH_BakeAwareObject)create).BakeGeometry(RhinoDoc.ActiveDoc, ids);
            // Single fails unless the bake added exactly one Rhino object.
            Rhino.DocObjects.RhinoObject baked = RhinoDoc.ActiveDoc.Objects.Find(ids.Single());
            Assert.True(GarlaViaObject.IsRelevantObject(baked));
            // Plant and Sprinkler bake as points, and every other object bakes as a curve.
            Assert.Equal(obj == "Plant" || obj == "Sprinkler" ? Rhino.DocObjects.ObjectType.Point : Rhino.DocObjects.ObjectType.Curve, baked.ObjectType);
            // The baked geometry's box is joined into the object's own bounding box.
            BoundingBox box = ((GarlaViaObject)create.Params.Output[0].VolatileData.AllData(true).Single()).Boundingbox, part = baked.Geometry.GetBoundingBox(true);
            box.Union(part);
            // The joined box must print the same as the object's box, so the baked geometry lies
            // inside it.
            Assert.Equal(((GarlaViaObject)create.Params.Output[0].VolatileData.AllData(true).Single()).Boundingbox.ToString(), box.ToString());
        }

        /// <summary>
        /// Expected x positions along the 10-unit line. Three units with distribution 0 give 0, 5
        /// and 10, and a single centred unit gives 5. With separation 3 and alignment 1 the span of
        /// 9 is centred (0.5 to 9.5), and alignment 2 shifts it to end at 10. The last case expects
        /// two points, 0 and 3, moved to y = -2 by its offset.
        /// </summary>
        [Theory]
        [InlineData(0, 3, 0.0, 0, 0.0, new[] { 0.0, 5, 10 })]
        [InlineData(0, 1, 0.0, 1, 0.0, new[] { 5.0 })]
        [InlineData(1, 0, 3.0, 1, 1.0, new[] { 0.5, 3.5, 6.5, 9.5 })]
        [InlineData(1, 0, 3.0, 2, 0.0, new[] { 1.0, 4, 7, 10 })]
        [InlineData(2, 2, 3.0, 0, -2.0, new[] { 0.0, 3 })]
        public void RowPositionsFollowTheOption(int distribution, int numUnits, double separation, int alignment, double offset, double[] xs)
        {
            GH_Component split = Split(Create("Row", new object[] { "numUnits", numUnits, "separation", separation, "alignment", alignment, "offset", offset, "distribution", distribution, "combineElements", 0 }), "GarlaViaRowComponents");
            // Coordinates are rounded to 9 decimals so that floating-point noise does not change
            // the printed points. Every expected y equals the offset.
            Assert.Equal(xs.Select(x => new Point3d(x, offset, 0).ToString()), Points(split, "Positions").Select(p => new Point3d(Math.Round(p.X, 9), Math.Round(p.Y, 9), 0).ToString()));
        }

        [Fact]
        public void ForestPositionsFillTheBoundaryUpToTheUnitCount()
        {
            // Cloned so that changing values does not alter the shared Options entry. Index 1
            // holds the distributionMethod value and index 3 the numUnits value.
            object[] options = (object[])Options["Forest"].Clone();
            // With the defaults (a 4 by 3 array, numUnits 0) the grid fills the 10 by 8 rectangle.
            // It gives x 1, 5, 9 and y 1, 4, 7, which is nine positions.
            GH_Component all = Split(Create("Forest"), "GarlaViaForestComponents");
            // numUnits 5 caps the same grid at five positions.
            options[3] = 5;
            GH_Component five = Split(Create("Forest", options), "GarlaViaForestComponents");
            // distributionMethod 0 must also give five positions, all strictly inside the
            // rectangle.
            options[1] = 0;
            GH_Component squares = Split(Create("Forest", options), "GarlaViaForestComponents");
            Assert.Equal(new[] { 1.0, 5, 9 }, Points(all, "Positions").Select(p => p.X).Distinct());
            Assert.Equal(new[] { 1.0, 4, 7 }, Points(all, "Positions").Select(p => p.Y).Distinct());
            Assert.Equal(5, Points(five, "Positions").Count);
            Assert.Equal(5, Points(squares, "Positions").Count);
            Assert.All(Points(squares, "Positions"), p => Assert.True(p.X > 0 && p.X < 10 && p.Y > 0 && p.Y < 8));
        }

        [Theory]
        [InlineData("Forest", "Parameter 'PathCurve' must be an closed curve.")]
        [InlineData("Zone", "Parameter 'BoundaryCurves' must be a list of valid planar closed curves.")]
        public void AreaObjectsNeedClosedCurves(string obj, string message)
        {
            // The first geometry value is replaced. Forest gets an open three-point polyline, and
            // Zone gets the rectangle together with an open line.
            object[] geometry = (object[])Geometry[obj].Clone();
            geometry[1] = obj == "Zone" ? new object[] { Rect, Line10.DuplicateCurve() } : new PolylineCurve(new[] { new Point3d(0, 0, 0), new Point3d(4, 0, 0), new Point3d(4, 4, 0) });
            GH_Component create = Create(obj, null, geometry);
            // Create does not solve, so a solution is needed before any messages exist.
            mDoc.NewSolution(false);
            // The exact wording of the error is part of the check, and no other error may appear.
            Assert.Equal(new[] { message }, create.RuntimeMessages(GH_RuntimeMessageLevel.Error));
            // A rejected boundary yields no object.
            Assert.Empty(create.Params.Output[0].VolatileData.AllData(true));
        }

        [Fact]
        public void ExplodeGivesThePartsOfAnyObject()
        {
            GH_Component row = Create("PlantRow"), sprinkler = Create("Sprinkler"), pipe = Create("Pipe"), zone = Create("Zone");
            // Once wired, the pipe's point input takes the sprinkler from its source. The
            // assertion below expects that sprinkler, at (5,5,0), as the pipe's only part.
            In(pipe, "PointsAndSprinklers").AddSource(sprinkler.Params.Output[0]);
            GH_Component rowParts = Split(row, "GarlaViaExplode"), pipeParts = Split(pipe, "GarlaViaExplode"), zoneParts = Split(zone, "GarlaViaExplode");
            List<GarlaViaPlant> plants = Out(rowParts, "Parts").Cast<GarlaViaPlant>().ToList();
            // The plant row's default options (3 units, distribution 0) spread the plants along
            // the 10-unit line at 0, 5 and 10. Each plant keeps the plant option it was built
            // with.
            Assert.Equal(new[] { 0.0, 5, 10 }, plants.Select(p => p.Position().X));
            Assert.All(plants, p => Assert.IsType<GarlaViaPlantOption>(p.Option()));
            Assert.IsType<GarlaViaPlantRowOption>(Out(rowParts, "Option").Single());
            Assert.Equal(new Point3d(5, 5, 0), ((GarlaViaSprinkler)Out(pipeParts, "Parts").Single()).Position());
            Assert.Empty(Out(zoneParts, "Parts").Where(g => g != null));
            // The zone has no parts. Its rectangle and circle come back as two curves, and its
            // label position as the only point.
            Assert.Equal(2, Out(zoneParts, "Curves").Count);
            Assert.Equal(new[] { new Point3d(3, 2, 0) }, Points(zoneParts, "Points"));
        }

        // The menu's "Show advanced options" flag is saved with the definition and read back.
        [Fact]
        public void ShowAdvancedOptionsIsSavedWithTheDefinition()
        {
            // One component is written to the archive, and the other reads it back.
            GH_Component plant = Add("GarlaViaPlantCreate"), read = Add("GarlaViaPlantCreate");
            // Builds a fresh menu on each call, so Checked shows the component's state at that
            // moment.
            ToolStripMenuItem Item(GH_Component c)
            {
                ToolStripDropDown menu = new ToolStripDropDown();
                c.AppendMenuItems(menu);
                return menu.Items.OfType<ToolStripMenuItem>().Single(i => i.Text == "Show advanced options");
            }
            // The click toggles the flag on the first component.
            Item(plant).PerformClick();
            GH_Archive archive = new GH_Archive();
            // Written to and read back from a chunk of the same in-memory archive, with no file
            // involved.
            plant.Write(archive.GetRootNode.CreateChunk("Component"));
            read.Read(archive.RootNode.FindChunk("Component"));
            Assert.True(Item(read).Checked);
        }

        // Objects are saved by reference only: a plant internalised without a bake comes back empty, and the
        // components refuse it with their message.
        [Fact]
        public void AnInternalisedObjectComesBackFromTheArchiveRefused()
        {
            GarlaViaPlantParam held = Add(new GarlaViaPlantParam());
            // Split solves the document, so the splitter's input holds the plant produced by the
            // create component.
            held.AddPersistentData((GarlaViaPlant)Split(Create("Plant"), "GarlaViaPlantComponents").Params.Input[0].VolatileData.AllData(true).Single());
            GH_Archive archive = new GH_Archive();
            held.Write(archive.GetRootNode.CreateChunk("Param"));
            GarlaViaPlantParam read = Add(new GarlaViaPlantParam());
            // The plant was never baked, so the parameter read back from the archive holds no
            // object.
            read.Read(archive.RootNode.FindChunk("Param"));
            GH_Component split = Add("GarlaViaPlantComponents");
            split.Params.Input[0].AddSource(read);
            mDoc.NewSolution(false);
            // The splitter gives exactly this one warning for the empty item.
            Assert.Equal(new[] { "Failed to collect 'GarlaViaPlant' parameter." }, split.RuntimeMessages(GH_RuntimeMessageLevel.Warning));
        }

        // Bakes both objects, selects the baked ones and lets the parameters take them through their menu.
        [Fact]
        public void ObjectParametersTakeBakedObjectsOfTheirTypeFromTheDocument()
        {
            GH_Component row = Create("Row"), plant = Create("Plant");
            // Solves so that both create components hold their objects before baking.
            mDoc.NewSolution(false);
            List<Guid> ids = new List<Guid>();
            ((IGH_BakeAwareObject)row).BakeGeometry(RhinoDoc.ActiveDoc, ids);
            ((IGH_BakeAwareObject)plant).BakeGeometry(RhinoDoc.ActiveDoc, ids);
            RhinoDoc.ActiveDoc.SelectedObjects.Clear();
            // Selects the baked objects in reverse order. ids[0] is still the row's baked curve.
            RhinoDoc.ActiveDoc.SelectedObjects.AddRange(ids.AsEnumerable().Reverse());
            GarlaViaRowParam rows = Add(new GarlaViaRowParam());
            GarlaViaSprinklerParam sprinklers = Add(new GarlaViaSprinklerParam());
            // Clicks each parameter's first "Set one" menu item, which takes from the selection an
            // object of its own type.
            foreach (IGH_Param p in new IGH_Param[] { rows, sprinklers })
                using (ToolStripDropDown menu = new ToolStripDropDown())
                {
                    p.AppendMenuItems(menu);
                    menu.Items.OfType<ToolStripMenuItem>().First(i => i.Text.StartsWith("Set one")).PerformClick();
                }
            GH_Component split = Add("GarlaViaRowComponents");
            split.Params.Input[0].AddSource(rows);
            mDoc.NewSolution(false);
            // The row parameter keeps a reference to the baked row's id.
            Assert.Equal(ids[0], rows.PersistentData.AllData(true).Cast<GarlaViaRow>().Single().ReferenceID);
            // Positions recomputed from the referenced row match the original 0, 5 and 10.
            Assert.Equal(new[] { 0.0, 5, 10 }, Points(split, "Positions").Select(p => p.X));
            // Neither baked object is a sprinkler, so the sprinkler parameter takes nothing.
            Assert.Empty(sprinklers.PersistentData.AllData(true));
        }
    }
}
