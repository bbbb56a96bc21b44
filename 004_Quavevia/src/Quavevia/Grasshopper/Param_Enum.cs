/*
 * Integer parameter whose context menu offers a set of named values, each with an optional icon.
 * AddNamedValue stores each entry locally and also registers it with the base integer parameter.
 * AppendAdditionalMenuItems turns the stored entries into menu items tagged with their entry.
 * Clicking one of those items replaces the persistent data with that integer and expires the
 * solution. Dispose drops the list of entries.
 */
namespace Quavevia.Grasshopper
{
  using System;
  using System.Drawing;
  using System.Collections.Generic;
  using System.Linq;
  using global::Grasshopper.Kernel;
  using global::Grasshopper.Kernel.Parameters;
  using System.Windows.Forms;

  public class Param_Enum : Param_Integer, IDisposable
  {
    private class NamedValue
    {
      public string Name;
      public int Value;
      public Bitmap Icon;

      public NamedValue(string name, int value, Bitmap icon)
      {
        Name = name;
        Value = value;
        Icon = icon;
      }
    }

    /// <summary>
    /// Entries keep the order in which AddNamedValue was called, which is also the order of the
    /// menu items; duplicates are not filtered.
    /// </summary>
    private List<NamedValue> namedValues;

    public Param_Enum()
    {
      namedValues = new List<NamedValue>();
    }

    public override Guid ComponentGuid
    {
      get { return new Guid("{61357FDC-7E3C-46FF-9688-5BF507AAB82F}"); }
    }

    /// <summary>
    /// Only a ToolStripMenuItem whose Tag is a NamedValue has any effect; any other sender returns
    /// without a change.
    /// </summary>
    public void Menu_EnumNamedValueClicked(object sender, EventArgs e)
    {
      ToolStripMenuItem sourceItem = null;
      NamedValue parameters = null;

      sourceItem = sender as ToolStripMenuItem;
      if(sourceItem != null)
      {
        if(sourceItem.Tag != null)
        {
          if(sourceItem.Tag is NamedValue)
          {
            parameters = sourceItem.Tag as NamedValue;

            Guid undoID = RecordUndoEvent("Set: " + parameters.Name);

            // Clearing first leaves exactly one integer in persistent data, so the chosen value
            // replaces earlier values rather than adding to them.
            this.PersistentData.Clear();
            this.PersistentData.Append(new global::Grasshopper.Kernel.Types.GH_Integer(parameters.Value));

            // Expiring with recompute set to true triggers a new solution, so downstream
            // components see the chosen value.
            ExpireSolution(true);
          }
        }
      }
    }

    /// <summary>
    /// Each named value is an item of the menu: its name and icon, the NamedValue as Tag, checked while it
    /// is the value; the items of the base parameter follow.
    /// </summary>
    public override void AppendAdditionalMenuItems(ToolStripDropDown menu)
    {
      global::Grasshopper.Kernel.Types.GH_Integer current = PersistentData.AllData(true).OfType<global::Grasshopper.Kernel.Types.GH_Integer>().FirstOrDefault();

      foreach (NamedValue V in namedValues)
      {
        ToolStripMenuItem item = Menu_AppendItem(menu, V.Name, Menu_EnumNamedValueClicked, V.Icon, true, SourceCount == 0 && current != null && current.Value == V.Value);
        item.Tag = V;
      }
      Menu_AppendSeparator(menu);
      base.AppendAdditionalMenuItems(menu);
    }

    public void AddNamedValue(string name, int value, Bitmap icon)
    {
      NamedValue V = null;

      V = new NamedValue(name, value, icon);
      namedValues.Add(V);
      AddNamedValue(name, value);
    }
   
    private void ClearNamedValues()
    {
      namedValues = null;
    }

    protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        ClearNamedValues();
      }
    }

    public void Dispose()
    {
      this.Dispose(true);
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }
  }
}
