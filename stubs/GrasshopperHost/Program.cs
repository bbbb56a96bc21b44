// Stands in for the Grasshopper host application: loads the plug-in assemblies that lie beside
// it, builds a document from a text definition (objects, values, wires, menu clicks, answers,
// selections, save/open, bake, document changes, double clicks, species), solves it and prints every object's outputs and
// messages.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using GH_IO.Serialization;
using Grasshopper;
using Grasshopper.GUI;
using Grasshopper.GUI.Canvas;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Special;
using Grasshopper.Kernel.Types;
using Rhino;
using Rhino.Display;
using Rhino.Commands;
using Rhino.DocObjects;

namespace GrasshopperHost
{
    internal static class Program
    {
        static GH_Document s_doc;
        static readonly Dictionary<string, IGH_DocumentObject> s_names = new Dictionary<string, IGH_DocumentObject>();
        static List<Guid> s_last = new List<Guid>();

        static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: GrasshopperHost.exe DEFINITION.txt");
                return 2;
            }
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            if (LoadPlugins(folder) == 0)
            {
                Console.WriteLine("No plug-in to load in {0}", folder);
                return 0;
            }
            SetDocument(new GH_Document());
            int failures = 0;
            string[] lines = File.ReadAllLines(args[0]);
            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i].Trim();
                if (line.Length == 0 || line.StartsWith("#"))
                {
                    continue;
                }
                try
                {
                    Execute(line);
                }
                catch (Exception e)
                {
                    failures++;
                    Console.WriteLine("line {0}: {1}: {2}", i + 1, line, (e is TargetInvocationException && e.InnerException != null ? e.InnerException : e).Message);
                }
            }
            // Grasshopper solves again after each edit in the editor, but this host reads the
            // whole definition first and runs one solution before the report; only menu, bake and
            // save statements start a solution earlier.
            s_doc.NewSolution(false);
            Report();
            return failures == 0 ? 0 : 1;
        }

        /// <summary>
        /// Grasshopper loads .gha plug-ins from its library folders, but this host tries every .gha
        /// and .dll beside its executable in ordinal name order. It skips its own and referenced
        /// assemblies and any file that is not a .NET assembly, and it prints a load failure
        /// without stopping the run.
        /// </summary>
        static int LoadPlugins(string folder)
        {
            HashSet<string> own = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { typeof(Program).Assembly.GetName().Name };
            foreach (AssemblyName reference in typeof(Program).Assembly.GetReferencedAssemblies())
            {
                own.Add(reference.Name);
            }
            IEnumerable<string> files = Directory.GetFiles(folder, "*.gha").Concat(Directory.GetFiles(folder, "*.dll")).OrderBy(f => f, StringComparer.Ordinal);
            foreach (string file in files)
            {
                if (own.Contains(Path.GetFileNameWithoutExtension(file)))
                {
                    continue;
                }
                try
                {
                    AssemblyName.GetAssemblyName(file);
                }
                catch (BadImageFormatException)
                {
                    continue;
                }
                try
                {
                    GH_AssemblyInfo info = Instances.ComponentServer.LoadAssembly(file);
                    if (info != null)
                    {
                        Console.WriteLine("loaded plug-in {0} {1} ({2})", info.Name, info.Version, Path.GetFileName(file));
                        foreach (string obj in Instances.ComponentServer.Describe(info.GetType().Assembly))
                        {
                            Console.WriteLine(obj);
                        }
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine("cannot load {0}: {1}", Path.GetFileName(file), e.Message);
                }
            }
            foreach (string error in Instances.ComponentServer.LoadingErrors)
            {
                Console.WriteLine("cannot create {0}", error);
            }
            return Instances.ComponentServer.Libraries.Count;
        }

        /// <summary>
        /// Grasshopper's document server can keep several documents open, but this host keeps only
        /// one: it removes the previous document before adding the new one and gives it a fresh
        /// canvas.
        /// </summary>
        static void SetDocument(GH_Document doc)
        {
            if (s_doc != null)
            {
                Instances.DocumentServer.RemoveDocument(s_doc);
            }
            s_doc = doc;
            Instances.DocumentServer.AddDocument(doc);
            Instances.ActiveCanvas = new GH_Canvas { Document = doc };
        }

        static void Execute(string line)
        {
            Match m;
            if ((m = Regex.Match(line, @"^(menu|select|answer|save|open|bake|add|delete|layer|name|undo|redo|dblclick|species)\b(?!\s*=|\s*<-|\.)\s*(.*)$")).Success)
            {
                string rest = m.Groups[2].Value.Trim();
                switch (m.Groups[1].Value)
                {
                    case "menu":
                        Match mm = Regex.Match(rest, "^(\\S+)\\s+\"(.*)\"$");
                        if (!mm.Success)
                        {
                            throw new FormatException("menu NAME \"item text\"");
                        }
                        ClickMenu(mm.Groups[1].Value, mm.Groups[2].Value);
                        return;
                    case "select":
                        Select(rest);
                        return;
                    // Text that a user would type into a dialog or menu box is queued ahead here,
                    // in file order, and ClickMenu takes one answer for each menu text box.
                    case "answer":
                        Rhino.UI.Dialogs.Answers.Enqueue(Unquote(rest));
                        return;
                    case "save":
                        Save(Unquote(rest));
                        return;
                    case "open":
                        Open(Unquote(rest));
                        return;
                    case "bake":
                        Bake(rest);
                        return;
                    case "add":
                        Add(rest);
                        return;
                    case "delete":
                        Change("delete", rest, (doc, id) => doc.Objects.Delete(id, true));
                        return;
                    case "layer":
                    case "name":
                        Match am = Regex.Match(rest, "^(.+?)\\s+\"(.*)\"$");
                        if (!am.Success)
                        {
                            throw new FormatException(m.Groups[1].Value + " OBJECTS \"text\"");
                        }
                        string text = am.Groups[2].Value;
                        bool layer = m.Groups[1].Value == "layer";
                        Change(line, am.Groups[1].Value, (doc, id) =>
                        {
                            RhinoObject obj = doc.Objects.Find(id);
                            ObjectAttributes attr = obj?.Attributes.Duplicate();
                            if (attr != null && layer)
                            {
                                attr.LayerIndex = doc.Layers.Find(text, true) >= 0 ? doc.Layers.Find(text, true) : doc.Layers.Add(new Layer { Name = text });
                            }
                            else if (attr != null)
                            {
                                attr.Name = text;
                            }
                            return doc.Objects.ModifyAttributes(obj, attr, true);
                        });
                        return;
                    case "undo":
                        Console.WriteLine("undo: {0}", RhinoDoc.ActiveDoc.Undo() ? "done" : "nothing to undo");
                        return;
                    case "redo":
                        Console.WriteLine("redo: {0}", RhinoDoc.ActiveDoc.Redo() ? "done" : "nothing to redo");
                        return;
                    case "species":
                        RhinoDoc.ActiveDoc.Species.Add(Unquote(rest));
                        Console.WriteLine("species: \"{0}\" has id {1}", Unquote(rest), RhinoDoc.ActiveDoc.Species.Count);
                        return;
                    case "dblclick":
                        Match dm = Regex.Match(rest, @"^(\w+)\s+\(\s*([-\d.]+)\s*,\s*([-\d.]+)\s*\)$");
                        if (!dm.Success)
                        {
                            throw new FormatException("dblclick NAME (x,y)");
                        }
                        System.Drawing.PointF at = new System.Drawing.PointF(float.Parse(dm.Groups[2].Value, System.Globalization.CultureInfo.InvariantCulture), float.Parse(dm.Groups[3].Value, System.Globalization.CultureInfo.InvariantCulture));
                        // The double click lands at the canvas point written in the statement
                        // rather than at a mouse position, and the attributes' response is
                        // printed.
                        Console.WriteLine("dblclick {0}: {1}", rest, Object(dm.Groups[1].Value).Attributes.RespondToMouseDoubleClick(Instances.ActiveCanvas, new GH_CanvasMouseEvent(at)));
                        return;
                }
            }
            if ((m = Regex.Match(line, @"^([^<=]+?)\s*<-\s*(.+)$")).Success)
            {
                IGH_Param target = ParamRef(m.Groups[1].Value, true);
                IGH_Param source = ParamRef(m.Groups[2].Value.Trim(), false);
                target.AddSource(source);
                target.ExpireSolution(false);
            }
            else if ((m = Regex.Match(line, @"^(\w+)\.([^=<]+?)\s*=\s*(.+)$")).Success)
            {
                SetValue(ParamRef(m.Groups[1].Value + "." + m.Groups[2].Value, true), ValueReader.Parse(m.Groups[3].Value));
            }
            else if ((m = Regex.Match(line, @"^(\w+)\s*=\s*(.+)$")).Success)
            {
                string name = m.Groups[1].Value;
                string rest = m.Groups[2].Value.Trim();
                object value = null;
                if (s_names.ContainsKey(name))
                {
                    try
                    {
                        value = ValueReader.Parse(rest);
                    }
                    catch (FormatException)
                    {
                    }
                }
                if (value != null)
                {
                    SetValue(Object(name), value);
                }
                else
                {
                    Create(name, Unquote(rest));
                }
            }
            else
            {
                throw new FormatException("unknown statement");
            }
        }

        static string Unquote(string text) => text.Length > 1 && text[0] == '"' && text[text.Length - 1] == '"' ? text.Substring(1, text.Length - 2) : text;

        static void Create(string name, string type)
        {
            IGH_DocumentObject obj = Instances.ComponentServer.EmitObject(type);
            if (obj == null)
            {
                throw new ArgumentException("no component or parameter called " + type);
            }
            s_doc.AddObject(obj, false);
            s_names[name] = obj;
        }

        static IGH_DocumentObject Object(string name)
        {
            if (!s_names.TryGetValue(name, out IGH_DocumentObject obj))
            {
                throw new ArgumentException("unknown object " + name);
            }
            return obj;
        }

        static IGH_Param FindParam(IList<IGH_Param> list, string key)
        {
            IGH_Param p = list.FirstOrDefault(x => x.NickName == key) ?? list.FirstOrDefault(x => x.Name == key)
                ?? list.FirstOrDefault(x => string.Equals(x.NickName, key, StringComparison.OrdinalIgnoreCase) || string.Equals(x.Name, key, StringComparison.OrdinalIgnoreCase));
            if (p == null && int.TryParse(key, out int index) && index >= 0 && index < list.Count)
            {
                p = list[index];
            }
            return p;
        }

        static IGH_Param ParamRef(string reference, bool input)
        {
            reference = reference.Trim();
            int dot = reference.IndexOf('.');
            IGH_DocumentObject obj = Object(dot < 0 ? reference : reference.Substring(0, dot));
            if (dot < 0)
            {
                return obj as IGH_Param ?? throw new ArgumentException(reference + " is not a parameter");
            }
            string key = reference.Substring(dot + 1).Trim();
            if (!(obj is GH_Component component))
            {
                throw new ArgumentException(reference + ": only components have parameters");
            }
            IGH_Param param = FindParam(input ? component.Params.Input : component.Params.Output, key) ?? FindParam(input ? component.Params.Output : component.Params.Input, key);
            return param ?? throw new ArgumentException(string.Format("{0} has no parameter {1}", obj.Name, key));
        }

        static void SetValue(IGH_DocumentObject obj, object value)
        {
            List<object> values = value as List<object> ?? new List<object> { value };
            switch (obj)
            {
                case GH_NumberSlider slider:
                    decimal v = Convert.ToDecimal(value);
                    slider.Slider.Minimum = Math.Min(slider.Slider.Minimum, v);
                    slider.Slider.Maximum = Math.Max(slider.Slider.Maximum, v);
                    slider.SetSliderValue(v);
                    break;
                case GH_DigitScroller scroller:
                    scroller.Scroller.Value = Convert.ToDecimal(value);
                    break;
                case GH_DialKnob knob:
                    knob.Value = Convert.ToDecimal(value);
                    break;
                case GH_BooleanToggle toggle:
                    toggle.Value = (bool)value;
                    break;
                case GH_MultiDimensionalSlider md:
                    md.Value = (Rhino.Geometry.Point3d)value;
                    break;
                case GH_ValueList list:
                    if (value is List<object>)
                    {
                        list.ListItems.Clear();
                        list.ListItems.AddRange(values.Select(x => new GH_ValueListItem(x.ToString(), x is string s ? "\"" + s + "\"" : Convert.ToString(x, System.Globalization.CultureInfo.InvariantCulture))));
                        list.SelectItem(0);
                    }
                    else
                    {
                        int index = value is int i ? i : list.ListItems.FindIndex(x => x.Name == value.ToString());
                        list.SelectItem(index);
                    }
                    break;
                case IGH_ParamData param:
                    param.SetPersistentValues(values);
                    break;
                default:
                    throw new ArgumentException(obj.Name + " holds no values");
            }
            obj.ExpireSolution(false);
        }

        static ToolStripItem FindItem(ToolStripItemCollection items, string[] path, int level)
        {
            string want = Normal(path[level]);
            foreach (ToolStripItem item in items)
            {
                if (Normal(item.Text) != want)
                {
                    continue;
                }
                if (level == path.Length - 1)
                {
                    return item;
                }
                if (item is ToolStripMenuItem menuItem)
                {
                    ToolStripItem found = FindItem(menuItem.DropDownItems, path, level + 1);
                    if (found != null)
                    {
                        return found;
                    }
                }
            }
            foreach (ToolStripMenuItem sub in items.OfType<ToolStripMenuItem>().Where(x => x.HasDropDownItems))
            {
                ToolStripItem found = FindItem(sub.DropDownItems, path, level);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        static string Normal(string text) => (text ?? "").Replace("…", "").Replace("...", "").Replace("&", "").Trim().ToLowerInvariant();

        /// <summary>
        /// In Grasshopper a context menu opens on a right click for a user. Here a solution runs
        /// first, the menu is built into a temporary drop-down, and one item is found by its "A
        /// &gt; B" path, ignoring case, "&amp;", "..." and "…". A menu text box is filled from the
        /// queued answers and confirmed with Return, instead of being clicked.
        /// </summary>
        static void ClickMenu(string reference, string text)
        {
            IGH_DocumentObject obj = reference.Contains(".") ? ParamRef(reference, true) : Object(reference);
            s_doc.NewSolution(false);
            using (ToolStripDropDown menu = new ToolStripDropDown())
            {
                obj.AppendMenuItems(menu);
                ToolStripItem item = FindItem(menu.Items, text.Split(new[] { " > " }, StringSplitOptions.None), 0);
                if (item == null)
                {
                    throw new ArgumentException(string.Format("no menu item \"{0}\"; the menu has: {1}", text, string.Join(" | ", MenuTexts(menu.Items))));
                }
                GH_MenuTextBox box = item.Tag as GH_MenuTextBox ?? (item as ToolStripMenuItem)?.DropDownItems.OfType<ToolStripTextBox>().Select(t => t.Tag as GH_MenuTextBox).FirstOrDefault(t => t != null);
                if (box != null)
                {
                    if (Rhino.UI.Dialogs.Answers.Count == 0)
                    {
                        throw new InvalidOperationException("menu text box \"" + text + "\" needs an answer first");
                    }
                    box.Text = Rhino.UI.Dialogs.Answers.Dequeue();
                    box.PressKey(Keys.Return);
                    Console.WriteLine("menu {0}: typed \"{1}\" into \"{2}\"", reference, box.Text, item.Text);
                    return;
                }
                if (!item.Enabled)
                {
                    throw new InvalidOperationException("menu item \"" + item.Text + "\" is disabled");
                }
                bool wasChecked = (item as ToolStripMenuItem)?.Checked ?? false;
                item.PerformClick();
                Console.WriteLine("menu {0}: clicked \"{1}\"{2}", reference, item.Text, item is ToolStripMenuItem mi && (mi.Checked || wasChecked) ? " (was " + (wasChecked ? "on" : "off") + ")" : "");
            }
        }

        static IEnumerable<string> MenuTexts(ToolStripItemCollection items)
        {
            foreach (ToolStripItem item in items)
            {
                if (item is ToolStripSeparator)
                {
                    continue;
                }
                yield return item.Text;
                if (item is ToolStripMenuItem menuItem && menuItem.HasDropDownItems)
                {
                    foreach (string sub in MenuTexts(menuItem.DropDownItems))
                    {
                        yield return item.Text + " > " + sub;
                    }
                }
            }
        }

        static void Select(string rest)
        {
            RhinoDoc doc = RhinoDoc.ActiveDoc;
            doc.SelectedObjects.Clear();
            doc.SelectedObjects.AddRange(Ids(rest));
            Console.WriteLine("select: {0} objects", doc.SelectedObjects.Count);
        }

        // Objects named by words: last (those the last add or bake made), all, or ids.
        static List<Guid> Ids(string rest)
        {
            List<Guid> ids = new List<Guid>();
            foreach (string word in rest.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (word == "last")
                {
                    ids.AddRange(s_last);
                }
                else if (word == "all")
                {
                    ids.AddRange(RhinoDoc.ActiveDoc.Objects.Where(o => !o.IsDeleted).Select(o => o.Id));
                }
                else
                {
                    ids.Add(new Guid(word));
                }
            }
            return ids;
        }

        // A change to the document runs as a command, in one undo record, as the host's commands do.
        static void Change(string title, string objects, Func<RhinoDoc, Guid, bool> change)
        {
            int count = 0;
            Command.Run(title, RhinoDoc.ActiveDoc, doc =>
            {
                count = Ids(objects).Count(id => change(doc, id));
                return Result.Success;
            });
            Console.WriteLine("{0}: {1} objects changed", title, count);
        }

        static void Add(string rest)
        {
            object value = ValueReader.Parse(rest);
            s_last = new List<Guid>();
            Command.Run("Add", RhinoDoc.ActiveDoc, doc =>
            {
                foreach (object item in value as List<object> ?? new List<object> { value })
                {
                    if (item is Rhino.Geometry.TextEntity text)
                    {
                        s_last.Add(doc.Objects.Add(text, doc.CreateDefaultAttributes()));
                    }
                    else if (GH_Convert.ToGoo(item) is IGH_BakeAwareData bakeable && bakeable.BakeGeometry(doc, doc.CreateDefaultAttributes(), out Guid id))
                    {
                        s_last.Add(id);
                    }
                }
                return Result.Success;
            });
            PrintObjects("add", s_last);
        }

        /// <summary>
        /// Grasshopper bakes from an object's menu, but this host first runs a solution so the
        /// outputs are current, and it keeps the new ids in s_last so later statements can name
        /// them with "last".
        /// </summary>
        static void Bake(string name)
        {
            s_doc.NewSolution(false);
            IGH_BakeAwareObject bake = Object(name) as IGH_BakeAwareObject ?? throw new ArgumentException(name + " cannot bake");
            s_last = new List<Guid>();
            Command.Run("Bake", RhinoDoc.ActiveDoc, doc =>
            {
                bake.BakeGeometry(doc, s_last);
                return Result.Success;
            });
            PrintObjects("bake " + name, s_last);
        }

        static void PrintObjects(string title, List<Guid> ids)
        {
            Console.WriteLine("{0}: {1} objects added to the Rhino document", title, ids.Count);
            foreach (Guid id in ids)
            {
                RhinoObject obj = RhinoDoc.ActiveDoc.Objects.Find(id);
                Console.WriteLine("  {0} {1} {2} box {3}", id, obj?.ObjectType, obj?.Geometry, obj?.Geometry?.GetBoundingBox(true));
            }
        }

        /// <summary>
        /// Grasshopper's own files hold the definition chunk only, but this host adds a "Names"
        /// chunk that pairs each statement name with its object's instance id. Names whose object
        /// has left the document are not written.
        /// </summary>
        static void Save(string path)
        {
            s_doc.NewSolution(false);
            GH_Archive archive = new GH_Archive();
            s_doc.Write(archive.GetRootNode.CreateChunk("Definition"));
            GH_IWriter names = archive.GetRootNode.CreateChunk("Names");
            List<KeyValuePair<string, IGH_DocumentObject>> list = s_names.Where(p => s_doc.Objects.Contains(p.Value)).ToList();
            names.SetInt32("Count", list.Count);
            for (int i = 0; i < list.Count; i++)
            {
                names.SetString("Name" + i, list[i].Key);
                names.SetGuid("Id" + i, list[i].Value.InstanceGuid);
            }
            archive.WriteToFile(path, true, false);
            Console.WriteLine("save: {0} objects to {1}", s_doc.Objects.Count, path);
        }

        /// <summary>
        /// Names are restored from the extra chunk by instance id; an id that the opened document
        /// does not contain is skipped, so that name stays unknown.
        /// </summary>
        static void Open(string path)
        {
            GH_Archive archive = new GH_Archive();
            archive.ReadFromFile(path);
            GH_Document doc = new GH_Document();
            SetDocument(doc);
            doc.Read(archive.RootNode.FindChunk("Definition"));
            s_names.Clear();
            GH_IReader names = archive.RootNode.FindChunk("Names");
            for (int i = 0; i < names.GetInt32("Count"); i++)
            {
                IGH_DocumentObject obj = doc.FindObject(names.GetGuid("Id" + i), true);
                if (obj != null)
                {
                    s_names[names.GetString("Name" + i)] = obj;
                }
            }
            doc.NewSolution(true);
            Console.WriteLine("open: {0} objects from {1}", doc.Objects.Count, path);
        }

        /// <summary>
        /// Grasshopper draws objects on screen, but here each object's layout, every canvas channel
        /// and its tooltip are run with nothing displayed. The viewport preview is drawn into a
        /// pipeline created here, and only the count and the first of its recorded calls are
        /// printed.
        /// </summary>
        static void Report()
        {
            Dictionary<IGH_DocumentObject, string> names = s_names.ToDictionary(p => p.Value, p => p.Key);
            foreach (IGH_DocumentObject obj in s_doc.Objects)
            {
                obj.Attributes.PerformLayout();
                foreach (GH_CanvasChannel channel in Enum.GetValues(typeof(GH_CanvasChannel)))
                {
                    obj.Attributes.RenderToCanvas(Instances.ActiveCanvas, channel);
                }
                GH_TooltipDisplayEventArgs tooltip = new GH_TooltipDisplayEventArgs();
                obj.Attributes.SetupTooltip(obj.Attributes.Pivot, tooltip);
                Console.WriteLine("== {0}: {1} ({2}) [{3}]", names.TryGetValue(obj, out string n) ? n : obj.InstanceGuid.ToString(), obj.Name, obj.NickName, obj.GetType().FullName);
                if (obj is GH_Component component)
                {
                    PrintMessages(component, "  ");
                    foreach (IGH_Param input in component.Params.Input)
                    {
                        PrintMessages(input, "  in " + input.NickName + ": ");
                    }
                    foreach (IGH_Param output in component.Params.Output)
                    {
                        PrintData(output, "out");
                    }
                }
                else if (obj is IGH_Param param)
                {
                    PrintMessages(param, "  ");
                    PrintData(param, "data");
                }
                if (obj is IGH_PreviewObject preview && !preview.Hidden && preview.IsPreviewCapable)
                {
                    DisplayPipeline pipeline = new DisplayPipeline();
                    preview.DrawViewportWires(new GH_PreviewArgs(pipeline));
                    preview.DrawViewportMeshes(new GH_PreviewArgs(pipeline));
                    if (pipeline.Calls.Count > 0)
                    {
                        Console.WriteLine("  preview: {0} draw calls, first {1}", pipeline.Calls.Count, pipeline.Calls[0]);
                    }
                }
            }
        }

        static void PrintMessages(IGH_ActiveObject obj, string prefix)
        {
            foreach (GH_RuntimeMessageLevel level in new[] { GH_RuntimeMessageLevel.Error, GH_RuntimeMessageLevel.Warning, GH_RuntimeMessageLevel.Remark })
            {
                foreach (string message in obj.RuntimeMessages(level))
                {
                    Console.WriteLine("{0}{1}: {2}", prefix, level, message);
                }
            }
        }

        static void PrintData(IGH_Param param, string kind)
        {
            IGH_Structure data = param.VolatileData;
            Console.WriteLine("  {0} {1} ({2}, {3} {4}): {5} items", kind, param.NickName, param.Name, param.TypeName, param.Access, data.DataCount);
            foreach (GH_Path path in data.Paths)
            {
                System.Collections.IList branch = data.get_Branch(path);
                for (int i = 0; i < branch.Count; i++)
                {
                    IGH_Goo goo = branch[i] as IGH_Goo;
                    Console.WriteLine("    {0}[{1}] {2}: {3}", path, i, goo == null ? "null" : goo.TypeName, goo == null ? "" : goo.ToString());
                }
            }
        }
    }
}
