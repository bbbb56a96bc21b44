/*
 * Checks that each option type passes its values through its create component and its Components
 * splitter. It also checks that nested plant, forest, hatch and text options travel inside shrub
 * and zone options. Options held as persistent data in parameters must come back after the whole
 * document is written to an in-memory archive and read into a new one. SaveAndOpen makes that
 * copy. Split then wires a splitter to a saved parameter's copy, found by instance guid, and
 * leaves the solution to the caller, so several splitters can share one solution.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using GH_IO.Serialization;
using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Lands.Grasshopper.Components;
using Lands.Grasshopper.Parameters;
using Lands.Grasshopper.Types;
using Quavevia.Grasshopper.Types;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Lands.Grasshopper.Tests
{
    public class OptionTests
    {
        static OptionTests()
        {
            // Loads the plugin assembly once, so EmitObject can create components by name.
            Instances.ComponentServer.LoadAssembly(typeof(GarlaViaComponent).Assembly.Location);
        }

        readonly GH_Document mDoc = new GH_Document();
        /// <summary>
        /// A 3-unit bold Arial in world units. CheckShrubAndZone expects this name, size and weight
        /// back from the text option.
        /// </summary>
        readonly Font mFont = new Font("Arial", 3, FontStyle.Bold, GraphicsUnit.World);

        T Add<T>(T obj) where T : IGH_DocumentObject
        {
            mDoc.AddObject(obj, false);
            return obj;
        }

        GH_Component Add(string name) => Add((GH_Component)Instances.ComponentServer.EmitObject(name));

        /// <summary>
        /// The params array is passed as one list, so Set(p, "a", "b") stores two items and a
        /// single value becomes a one-item list.
        /// </summary>
        static void Set(IGH_Param p, params object[] values) => p.GetType().GetMethod("SetPersistentData").Invoke(p, new object[] { values });

        static IGH_Param In(GH_Component c, string name) => c.Params.Input.First(p => p.Name == name);

        static List<IGH_Goo> Out(GH_Component c, string name) => c.Params.Output.First(p => p.Name == name).VolatileData.AllData(true).ToList();

        /// <summary>
        /// Single requires exactly one item, and ScriptVariable unwraps it to its plain value.
        /// Equality then compares boxed values, so an int 7 does not equal a double 7.0, and test
        /// data must use the type the output gives.
        /// </summary>
        static object Value(GH_Component c, string name) => Out(c, name).Single().ScriptVariable();

        // Builds the option with the create component, takes it apart with its twin and returns the twin.
        GH_Component Pair(string option, int plants, object[] values)
        {
            // The splitter's name is the option name plus Components.
            GH_Component create = Add(option + "Create"), split = Add(option + "Components");
            for (int i = 0; i < values.Length; i += 2)
                Set(In(create, (string)values[i]), values[i + 1]);
            // Wires the given number of plant option components as sources of plantOption.
            for (int i = 0; i < plants; i++)
                In(create, "plantOption").AddSource(Add("GarlaViaPlantOptionCreate").Params.Output[0]);
            split.Params.Input[0].AddSource(create.Params.Output[0]);
            mDoc.NewSolution(false);
            // Fails on errors from either side of the pair.
            Assert.Empty(create.RuntimeMessages(GH_RuntimeMessageLevel.Error).Concat(split.RuntimeMessages(GH_RuntimeMessageLevel.Error)));
            return split;
        }

        [Theory]
        [InlineData("GarlaViaPlantOption", 0, new object[0])]
        [InlineData("GarlaViaParterreOption", 0, new object[0])]
        [InlineData("GarlaViaPlantFormatOption", 0, new object[] { "calibre", "18-20", "presentation", "root ball" })]
        [InlineData("GarlaViaPlantRenderOption", 0, new object[] { "season", 2, "foliageDensity", 70 })]
        [InlineData("GarlaViaPlantRowOption", 2, new object[] { "numUnits", 7, "separation", 2.5, "alignment", 1, "offset", 0.75, "distribution", 2, "combineElems", 1 })]
        [InlineData("GarlaViaRowOption", 0, new object[] { "numUnits", 4, "separation", 3.5, "alignment", 2, "offset", 1.25, "distribution", 1, "combineElements", 3 })]
        [InlineData("GarlaViaForestOption", 1, new object[] { "distributionMethod", 1, "numUnits", 40, "separation", 4.5, "arraySizeA", 12.0, "arraySizeB", 8.0, "arraySpacing", 3, "arrayRotation", 0.5, "arrayVariation", 0.2 })]
        [InlineData("GarlaViaPathOption", 0, new object[] { "detail", 0.35, "justification", 2 })]
        [InlineData("GarlaViaPipeOption", 0, new object[] { "section", 0.063, "pressure", 6.0, "material", "PE", "description", "main line" })]
        [InlineData("GarlaViaSprinklerOption", 0, new object[] { "type", 1, "description", "rotor", "radius", 9.5, "angle", 1.5 })]
        [InlineData("GarlaViaTerrainOption", 0, new object[] { "cellXSize", 2.0, "cellYSize", 3.0, "gridRotation", 0.25, "smoothnessLevel", 4, "simplifyTolerance", 0.05, "baseHeight", -5.0, "contourDistance", 1.0 })]
        public void OptionPairGivesBackItsValues(string option, int plants, object[] values)
        {
            GH_Component split = Pair(option, plants, values);
            for (int i = 0; i < values.Length; i += 2)
                Assert.Equal(values[i + 1], Value(split, (string)values[i]));
            // Counts plant options only when some were wired.
            if (plants > 0)
                Assert.Equal(plants, Out(split, "plantOption").OfType<GarlaViaPlantOption>().Count());
            // Only the outputs fed by values or plants may hold data. For example, the plant row
            // case has six pairs and two plants, so seven outputs must hold data. An option given
            // no values must leave every output empty.
            Assert.Equal(values.Length / 2 + (plants > 0 ? 1 : 0), split.Params.Output.Count(p => p.VolatileData.AllData(true).Any()));
        }

        GH_Component ShrubAndZone(out GH_Component zone)
        {
            GH_Component forest = Add("GarlaViaForestOptionCreate");
            // The forest values match the GarlaViaForestOption case above; the check reads back
            // numUnits, separation, arraySpacing and arrayVariation.
            foreach (var (n, v) in new (string, object)[] { ("distributionMethod", 1), ("numUnits", 40), ("separation", 4.5), ("arraySizeA", 12.0), ("arraySizeB", 8.0), ("arraySpacing", 3), ("arrayRotation", 0.5), ("arrayVariation", 0.2) })
                Set(In(forest, n), v);
            GH_Component shrub = Add("GarlaViaShrubOptionCreate");
            In(shrub, "plantOption").AddSource(Add("GarlaViaPlantOptionCreate").Params.Output[0]);
            In(shrub, "forestOption").AddSource(forest.Params.Output[0]);
            // A plain pattern name is given here. The splitter must return it as a TB_HatchOption
            // with that name.
            Set(In(shrub, "hatchOption"), "ANSI31");
            Set(In(shrub, "distributionMethod"), 2);
            Set(In(shrub, "linealDensity"), 1.5);
            Set(In(shrub, "density"), 0.8);
            Set(In(shrub, "patternGradient"), 3);
            zone = Add("GarlaViaZoneOptionCreate");
            // Built from a name, angle 0.5, scale 2 and red. The check reads these back in the
            // same order.
            Set(In(zone, "hatchOption"), new TB_HatchOption("GRAVEL", 0.5, 2, Color.Red));
            Set(In(zone, "textOption"), new TB_TextOption(mFont, 0.4));
            Set(In(zone, "textAlign"), (int)ContentAlignment.MiddleCenter);
            Set(In(zone, "includeArea"), true);
            return shrub;
        }

        void CheckShrubAndZone(GH_Component shrub, GH_Component zone)
        {
            Assert.Equal(3, Value(shrub, "patternGradient"));
            Assert.Equal(0.8, Value(shrub, "density"));
            Assert.IsType<GarlaViaPlantOption>(Out(shrub, "plantOption").Single());
            Assert.Equal("ANSI31", ((TB_HatchOption)Out(shrub, "hatchOption").Single()).patternName());
            GarlaViaForestOption forest = (GarlaViaForestOption)Out(shrub, "forestOption").Single();
            // Compared as boxed values, so 40 and 3 must come back as ints and 4.5 and 0.2 as
            // doubles.
            Assert.Equal(new object[] { 40, 4.5, 3, 0.2 }, new object[] { forest.numUnits(), forest.separation(), forest.arraySpacing(), forest.arrayVariation() });
            TB_HatchOption hatch = (TB_HatchOption)Out(zone, "hatchOption").Single();
            // Colors are compared by ARGB, because Color.Equals also compares known-color state
            // and a rebuilt red would not equal Color.Red.
            Assert.Equal(new object[] { "GRAVEL", 0.5, 2.0, Color.Red.ToArgb() }, new object[] { hatch.patternName(), hatch.patternAngle(), hatch.patternScale(), hatch.patternColor().ToArgb() });
            TB_TextOption text = (TB_TextOption)Out(zone, "textOption").Single();
            // 3f, because Font.Size is a float.
            Assert.Equal(new object[] { mFont.Name, 3f, true, 0.4 }, new object[] { text.font().Name, text.font().Size, text.font().Bold, text.height() });
            Assert.Equal((int)ContentAlignment.MiddleCenter, Value(zone, "textAlign"));
            Assert.Equal(true, Value(zone, "includeArea"));
        }

        [Fact]
        public void ShrubAndZoneOptionsCarryTheirNestedOptions()
        {
            // The splitters are wired straight to the create components and solved once.
            GH_Component shrub = ShrubAndZone(out GH_Component zone), shrubSplit = Add("GarlaViaShrubOptionComponents"), zoneSplit = Add("GarlaViaZoneOptionComponents");
            shrubSplit.Params.Input[0].AddSource(shrub.Params.Output[0]);
            zoneSplit.Params.Input[0].AddSource(zone.Params.Output[0]);
            mDoc.NewSolution(false);
            CheckShrubAndZone(shrubSplit, zoneSplit);
        }

        // Writes the document with the given parameters holding their data, reads it into a new one and splits what they hold there.
        GH_Document SaveAndOpen()
        {
            mDoc.NewSolution(false);
            GH_Archive archive = new GH_Archive();
            mDoc.Write(archive.GetRootNode.CreateChunk("Definition"));
            GH_Document doc = new GH_Document();
            // The copy keeps each object's instance guid, which is how Split finds the saved
            // parameters.
            doc.Read(archive.RootNode.FindChunk("Definition"));
            return doc;
        }

        GH_Component Split(GH_Document doc, IGH_Param saved, string component)
        {
            IGH_Param param = (IGH_Param)doc.FindObject(saved.InstanceGuid, true);
            GH_Component split = (GH_Component)Instances.ComponentServer.EmitObject(component);
            doc.AddObject(split, false);
            split.Params.Input[0].AddSource(param);
            // No solution runs here; callers solve after wiring all their splitters.
            return split;
        }

        [Fact]
        public void OptionsSurviveTheArchive()
        {
            GH_Component shrub = ShrubAndZone(out GH_Component zone);
            // Solves first so the create outputs hold the options that are copied into the
            // standalone parameters.
            mDoc.NewSolution(false);
            var shrubParam = Add(new GarlaViaShrubOptionParam());
            var zoneParam = Add(new GarlaViaZoneOptionParam());
            // Stored as persistent data, so the options are written into the archive with their
            // parameters.
            shrubParam.AddPersistentData((GarlaViaShrubOption)shrub.Params.Output[0].VolatileData.AllData(true).Single());
            zoneParam.AddPersistentData((GarlaViaZoneOption)zone.Params.Output[0].VolatileData.AllData(true).Single());
            var rowParam = Add(new GarlaViaRowOptionParam());
            // Constructor order matches the names checked below: blocks, numUnits 5, separation
            // 2.5, alignment 1, offset 0.5, distribution 2 and combineElements 1.
            rowParam.AddPersistentData(new GarlaViaRowOption(new List<TB_Block> { new TB_Block { Name = "Bench" } }, 5, 2.5, 1, 0.5, 2, 1));
            GH_Document doc = SaveAndOpen();
            GH_Component shrubSplit = Split(doc, shrubParam, "GarlaViaShrubOptionComponents"), zoneSplit = Split(doc, zoneParam, "GarlaViaZoneOptionComponents"), rowSplit = Split(doc, rowParam, "GarlaViaRowOptionComponents");
            doc.NewSolution(false);
            CheckShrubAndZone(shrubSplit, zoneSplit);
            Assert.Equal("Bench", ((TB_Block)Out(rowSplit, "blocks").Single()).Name);
            Assert.Equal(new object[] { 5, 2.5, 1, 0.5, 2, 1 }, new[] { "numUnits", "separation", "alignment", "offset", "distribution", "combineElements" }.Select(n => Value(rowSplit, n)));
        }

        [Fact]
        public void SpeciesOptionSplittersGiveBackTheirValues()
        {
            // Twelve characteristic flags and thirteen soil flags. Each flag must come back as its
            // own splitter output, in order.
            bool[] characteristics = { true, false, true, true, false, false, true, false, true, false, false, true };
            bool[] soil = { false, true, true, false, false, true, false, true, true, false, true, false, true };
            var characteristicParam = Add(new GarlaViaSpecieCharacteristicOptionParam());
            // Activator passes the boxed flags as constructor arguments in array order.
            characteristicParam.AddPersistentData((GarlaViaSpecieCharacteristicOption)Activator.CreateInstance(typeof(GarlaViaSpecieCharacteristicOption), characteristics.Cast<object>().ToArray()));
            var soilParam = Add(new GarlaViaSpecieSoilOptionParam());
            soilParam.AddPersistentData((GarlaViaSpecieSoilOption)Activator.CreateInstance(typeof(GarlaViaSpecieSoilOption), soil.Cast<object>().ToArray()));
            GH_Document doc = SaveAndOpen();
            GH_Component c = Split(doc, characteristicParam, "GarlaViaSpecieCharacteristicOptionComponents"), s = Split(doc, soilParam, "GarlaViaSpecieSoilOptionComponents");
            doc.NewSolution(false);
            // Output i must hold exactly one value equal to flag i.
            Assert.Equal(characteristics.Cast<object>(), c.Params.Output.Select(p => p.VolatileData.AllData(true).Single().ScriptVariable()));
            Assert.Equal(soil.Cast<object>(), s.Params.Output.Select(p => p.VolatileData.AllData(true).Single().ScriptVariable()));
        }

        // Names typed into the species parameter are found among the document's species, and load again
        // from a saved definition; a name the document lacks fails to convert.
        [Fact]
        public void SpeciesTypedByNameAreFoundInTheDocument()
        {
            // A new active Rhino document holding only the two species.
            Rhino.RhinoDoc.ActiveDoc = new Rhino.RhinoDoc();
            Rhino.RhinoDoc.ActiveDoc.Species.AddRange(new[] { "Quercus ilex", "Pinus pinea" });
            var specieParam = Add(new GarlaViaSpecieParam());
            // A name missing from the document fails conversion with exactly this error.
            Set(specieParam, "Olea europaea");
            Assert.Equal(new[] { "Data conversion failed from Text to species" }, specieParam.RuntimeMessages(GH_RuntimeMessageLevel.Error));
            // Both names exist, so they convert and are saved with the definition.
            Set(specieParam, "Quercus ilex", "Pinus pinea");
            GH_Document doc = SaveAndOpen();
            GH_Component sp = Split(doc, specieParam, "GarlaViaSpeciesComponents");
            doc.NewSolution(false);
            // The names come back in the order they were set.
            Assert.Equal(new object[] { "Quercus ilex", "Pinus pinea" }, Out(sp, "ReferenceName").Select(g => g.ScriptVariable()));
            // Each species in the reopened parameter must be loaded, not just named.
            Assert.All(((IGH_Param)doc.FindObject(specieParam.InstanceGuid, true)).VolatileData.AllData(true), g => Assert.True(((GarlaViaSpecie)g).IsObjectLoaded));
        }
    }
}
