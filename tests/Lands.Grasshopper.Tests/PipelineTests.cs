/*
 * Tests a pipeline component that lists the GarlaVia objects in the active Rhino document,
 * filtered by a layer name, an object name and the types checked in its menu. Create and Bake
 * build objects the way the host does: they solve the Grasshopper document and bake inside a
 * command, so each change ends in an undo record. Modify edits object attributes in the same way.
 * Type and MenuItem drive the pipeline's own double click boxes and menu, and Collected reads its
 * output back as type name plus reference ID.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Grasshopper.GUI;
using Grasshopper.GUI.Canvas;
using Grasshopper.Kernel;
using Lands.Grasshopper.Components;
using Lands.Grasshopper.Parameters;
using Rhino;
using Rhino.Commands;
using Rhino.DocObjects;
using Rhino.Geometry;
using Xunit;

namespace Lands.Grasshopper.Tests
{
    public class PipelineTests
    {
        readonly GH_Document mDoc = new GH_Document();
        /// <summary>
        /// xUnit builds a new instance of the class for each test, so each test gets its own Rhino
        /// document, made active before the pipeline field below is built.
        /// </summary>
        readonly RhinoDoc mRhino = RhinoDoc.ActiveDoc = new RhinoDoc();
        readonly GarlaViaPipeline mPipe = new GarlaViaPipeline();

        /// <summary>
        /// SetPersistentData is not declared on IGH_Param, so it is found by name through
        /// reflection; the values go in as one array argument, matching its params parameter.
        /// </summary>
        static void Set(IGH_Param p, params object[] values) => p.GetType().GetMethod("SetPersistentData").Invoke(p, new object[] { values });

        // A create component of the object with its option component wired in.
        GH_Component Create<TCreate, TOption>(object[] position, params object[] options) where TCreate : GH_Component, new() where TOption : GH_Component, new()
        {
            GH_Component create = new TCreate(), option = new TOption();
            mDoc.AddObject(create, false);
            mDoc.AddObject(option, false);
            // Options come as name and value pairs, and each name picks an input of the option
            // component.
            for (int i = 0; i < options.Length; i += 2)
                Set(option.Params.Input.First(p => p.Name == (string)options[i]), options[i + 1]);
            Set(create.Params.Input.First(p => p.Name == "Position"), position);
            create.Params.Input.First(p => p.Name == "Option").AddSource(option.Params.Output[0]);
            return create;
        }

        // A command, so its changes end in an undo record as the host's do.
        List<Guid> Run(Func<RhinoDoc, List<Guid>, bool> change)
        {
            List<Guid> ids = new List<Guid>();
            // Solving first gives the components output to bake.
            mDoc.NewSolution(false);
            // The lambda's bool becomes the command result, and ids is filled inside it and
            // returned to the caller.
            Command.Run("Test", mRhino, d => change(d, ids) ? Result.Success : Result.Failure);
            return ids;
        }

        List<Guid> Bake(GH_Component c) => Run((d, ids) => { ((IGH_BakeAwareObject)c).BakeGeometry(d, ids); return true; });

        /// <summary>
        /// Attributes are changed on a duplicate and written back with ModifyAttributes; All stops
        /// at the first id that fails, and the command then reports Failure.
        /// </summary>
        void Modify(IEnumerable<Guid> ids, Action<ObjectAttributes> change) => Run((d, _) => ids.All(id => { ObjectAttributes a = d.Objects.Find(id).Attributes.Duplicate(); change(a); return d.Objects.ModifyAttributes(d.Objects.Find(id), a, true); }));

        // Types the text into the layer (y 30) or name (y 50) box, opened by a double click on it.
        void Type(float y, string text)
        {
            // The queued answer is the text the box's dialog reads when the double click opens it;
            // the assertion fails unless the click lands on a box.
            Rhino.UI.Dialogs.Answers.Enqueue(text);
            Assert.Equal(GH_ObjectResponse.Handled, mPipe.Attributes.RespondToMouseDoubleClick(new GH_Canvas(), new GH_CanvasMouseEvent(new PointF(60, y))));
        }

        /// <summary>
        /// AllData(true) flattens every branch and skips nulls; each item is cast to TB_Entity, so
        /// any other item in the output would throw.
        /// </summary>
        List<string> Collected() => mPipe.VolatileData.AllData(true).Select(g => g.GetType().Name + " " + ((Quavevia.Grasshopper.Types.TB_Entity)g).ReferenceID).ToList();

        [Fact]
        public void PipelineCollectsTheObjectsOfTheLayerAndNameTypedIntoItsBoxes()
        {
            // Two positions give two plants and two baked ids; the sprinkler's options are name
            // and value pairs for its option component.
            List<Guid> plants = Bake(Create<GarlaViaPlantCreate, GarlaViaPlantOptionCreate>(new object[] { new Point3d(2, 3, 0), new Point3d(5, 5, 0) }));
            List<Guid> sprinkler = Bake(Create<GarlaViaSprinklerCreate, GarlaViaSprinklerOptionCreate>(new object[] { new Point3d(7, 7, 0) }, "type", 1, "description", "rotor", "radius", 5.0, "angle", 3.0));
            // A plain curve with no GarlaVia type, which no step below collects.
            mRhino.Objects.Add(new LineCurve(new Point3d(0, 0, 0), new Point3d(1, 0, 0)), null);
            int trees = mRhino.Layers.Add(new Layer { Name = "Trees" });
            Modify(plants, a => { a.LayerIndex = trees; a.Name = "Oak"; });
            Modify(sprinkler, a => a.Name = "Oak");
            // Once added, the pipeline already lists both plants and the sprinkler, but not the
            // line.
            mDoc.AddObject(mPipe, true);
            Assert.Equal(plants.Select(id => "GarlaViaPlant " + id).Concat(new[] { "GarlaViaSprinkler " + sprinkler[0] }), Collected());

            // The layer "Trees" holds only the plants.
            Type(30, "Trees");
            Assert.Equal(plants.Select(id => "GarlaViaPlant " + id), Collected());
            // An empty layer clears that filter; "oak" then matches all three objects named "Oak",
            // so the name filter ignores case.
            Type(30, "");
            Type(50, "oak");
            Assert.Equal(3, Collected().Count);
            // Both filters now hold, and only the sprinkler is on "Default" and named "Oak".
            Type(30, "Default");
            Assert.Equal(new[] { "GarlaViaSprinkler " + sprinkler[0] }, Collected());
            // Typing the same name again adds no undo record, as the four records below show: the
            // three layer changes and the one name change, in the order typed.
            Type(50, "oak");
            Assert.Equal(new[] { "Layer Filter", "Layer Filter", "Name Filter", "Layer Filter" }, mDoc.UndoRecords);
        }

        ToolStripMenuItem MenuItem(string text)
        {
            // A new drop-down each call shows the pipeline's current checked state; Single throws
            // unless exactly one item has the text.
            ToolStripDropDown menu = new ToolStripDropDown();
            mPipe.AppendMenuItems(menu);
            return menu.Items.OfType<ToolStripMenuItem>().Single(i => i.Text == text);
        }

        [Fact]
        public void PipelineKeepsOnlyTheTypesCheckedInItsMenu()
        {
            Bake(Create<GarlaViaPlantCreate, GarlaViaPlantOptionCreate>(new object[] { new Point3d(2, 3, 0) }));
            List<Guid> sprinkler = Bake(Create<GarlaViaSprinklerCreate, GarlaViaSprinklerOptionCreate>(new object[] { new Point3d(7, 7, 0) }, "type", 1, "description", "rotor", "radius", 5.0, "angle", 3.0));
            mDoc.AddObject(mPipe, true);
            // Checking one type keeps only that type; unchecking it again leaves none checked, and
            // every type is listed.
            MenuItem("Sprinklers").PerformClick();
            Assert.Equal(new[] { "GarlaViaSprinkler " + sprinkler[0] }, Collected());
            Assert.True(MenuItem("Sprinklers").Checked);
            MenuItem("Sprinklers").PerformClick();
            Assert.Equal(2, Collected().Count);
        }

        [Fact]
        public void PipelineListsABakedTerrainAtOnce()
        {
            GH_Component terrain = new GarlaViaTerrainCreate();
            mDoc.AddObject(terrain, false);
            Set(terrain.Params.Input[0], new Point3d(0, 0, 0), new Point3d(20, 0, 2), new Point3d(10, 10, 8));
            // The pipeline is added while the document is empty, so the terrain can show up only
            // through the bake's own command.
            mDoc.AddObject(mPipe, true);
            List<Guid> ids = Bake(terrain);
            Assert.Equal(new[] { "GarlaViaTerrain " + ids.Single() }, Collected());
        }

        [Fact]
        public void PipelineFollowsAddsAndDeletesAtTheEndOfTheirUndoRecord()
        {
            GH_Component plant = Create<GarlaViaPlantCreate, GarlaViaPlantOptionCreate>(new object[] { new Point3d(2, 3, 0) });
            mDoc.AddObject(mPipe, true);
            Assert.Empty(Collected());
            List<Guid> ids = Bake(plant);
            Assert.Equal(new[] { "GarlaViaPlant " + ids[0] }, Collected());
            // The delete runs inside a command, so the pipeline updates when that record ends;
            // Undo then brings the plant back.
            Run((d, _) => d.Objects.Delete(ids[0], true));
            Assert.Empty(Collected());
            Assert.True(mRhino.Undo());
            Assert.Single(Collected());
            // Outside an undo record the change is only flagged; the next record's end collects again.
            mRhino.Objects.Delete(ids[0], true);
            Assert.Single(Collected());
            // An empty command only closes a record, which is enough to collect again.
            Run((d, _) => true);
            Assert.Empty(Collected());
        }
    }
}
