/*
 * Grasshopper component that takes one block definition and outputs its name, base point and
 * geometry list; SolveInstance reads input 0 and writes outputs 0, 1 and 2 in the order
 * RegisterOutputParams declares them.
 */
namespace Quavevia.Grasshopper.Components
{
  using System;
  using System.Drawing;
  using global::Grasshopper.Kernel;
  using Types;
  using Rhino;


  public class TB_BlockExplode : TB_Component
  {

    public TB_BlockExplode() :
      base("Block Decompose", "BlockDec", "Breaks a Rhino block definition down into its components.", "VisualARQ", "D.Generics")
    {
    }

    public override Guid ComponentGuid
    {
      get
      {
        Guid r_obj = new Guid("{06425A9E-5CE2-4EB9-92C0-5514B106A58E}");
        GC.KeepAlive(this);
        return r_obj;
      }
    }



    protected override void RegisterInputParams(GH_InputParamManager pManager)
    {
      TB_BlockParam r_pm;

      System.String v3; 
      System.String v4; 
      System.String v5 = "Input block definition";
      v4 = "B";
      v3 = "Block";
      r_pm = new TB_BlockParam();
      // Item access means SolveInstance runs once per incoming block, so a tree of blocks yields a
      // matching tree of names, points and geometry lists.
      pManager.AddParameter(r_pm, v3, v4, v5, GH_ParamAccess.item);
      GC.KeepAlive(this);
    }



    protected override void RegisterOutputParams(GH_OutputParamManager pManager)
    {
      pManager.AddTextParameter("Name", "N", "Block name", GH_ParamAccess.item);
      pManager.AddPointParameter("Point", "P", "Block base point", GH_ParamAccess.item);
      pManager.AddGenericParameter("Geometry", "G", "Geometry objects", GH_ParamAccess.list);
      GC.KeepAlive(this);
    }



    protected override void SolveInstance(IGH_DataAccess DA)
    {
      Types.TB_Block block = null;
      // When no block arrives, the solve ends here and all three outputs stay empty for that
      // iteration.
      if (!GetDataBlock(DA, 0, ref block))
        return;
      SetDataString(DA, 0, block.Name);
      SetDataPoint(DA, 1, block.BasePoint);
      // Geometry is the only list output, and SetDataList places every item of block.Geometry in
      // one branch.
      DA.SetDataList(2, block.Geometry);
      GC.KeepAlive(this);
    }

    #region Icon
    /// <summary>
    /// Provides an Icon for the component.
    /// </summary>
    protected override System.Drawing.Bitmap Icon
    {
      get
      {
        System.Drawing.Bitmap r_btm = (System.Drawing.Bitmap)LocalizedResources.ResourceManager.GetObject("BlockExplode");
        GC.KeepAlive(this);
        return r_btm;
      }
    }
    #endregion

  }
}
