/*
 * Grasshopper component that takes one block instance and outputs its block definition, insertion
 * point, normal, rotation and scale. SolveInstance reads input 0 through GetDataBlockRef and
 * writes outputs 0 to 4 in the order RegisterOutputParams declares them. Each value comes from a
 * method of TB_BlockReference.
 */
namespace Quavevia.Grasshopper
{
  using System;
  using System.Drawing;
  using global::Grasshopper.Kernel;
  using global::Grasshopper.Kernel.Parameters;
  using Rhino.Geometry;

  public class TB_BlockRefComponents : TB_Component
  {

    public TB_BlockRefComponents() :
      base("Deconstruct Block Instance", "DeBlockInst", "Deconstruct a block instance into its constituent parts.", "VisualARQ", "D.Generics")
    {
    }

    public override Guid ComponentGuid
    {
      get
      {
        Guid r_obj = new Guid("{A5529940-5535-4C8A-8CCF-828992285256}");
        GC.KeepAlive(this);
        return r_obj;
      }
    }



    protected override void RegisterInputParams(GH_InputParamManager pManager)
    {
      TB_BlockReferenceParam r_pm;

      System.String v6; 
      System.String v7; 
      System.String v8 = "Input block instance";
      v7 = "B";
      v6 = "Block instance";
      r_pm = new TB_BlockReferenceParam();
      pManager.AddParameter(r_pm, v6, v7, v8, GH_ParamAccess.item);
      GC.KeepAlive(this);
    }



    /// <summary>
    /// The output order here fixes the indices SolveInstance writes to: 0 block, 1 point, 2 normal,
    /// 3 rotation, 4 scale. Reordering these lines means changing those indices as well.
    /// </summary>
    protected override void RegisterOutputParams(GH_OutputParamManager pManager)
    {
      TB_BlockParam r_pm;
      Param_Number r_pn;
      int r_tmp0;

      string v9; 
      string v10; 
      string v11 = "Block definition";
      v10 = "B";
      v9 = "Block";
      r_pm = new TB_BlockParam();
      pManager.AddParameter(r_pm, v9, v10, v11, GH_ParamAccess.item);
      pManager.AddPointParameter("Point", "P", "Insertion point", GH_ParamAccess.item);
      pManager.AddVectorParameter("Normal", "N", "Block normal", GH_ParamAccess.item);
      r_tmp0 = pManager.AddNumberParameter("Rotation", "r", "Block rotation around normal in radians", GH_ParamAccess.item);
      // AddNumberParameter returns the new parameter's index, which is used here to fetch the
      // parameter and flag it as an angle; the value it carries stays in radians.
      r_pn = pManager[r_tmp0] as Param_Number;
      r_pn.AngleParameter = true;
      pManager.AddVectorParameter("Scale", "S", "Block scale", GH_ParamAccess.item);
      GC.KeepAlive(this);
    }



    protected override void SolveInstance(IGH_DataAccess DA)
    {
      Types.TB_BlockReference X = null;
      Vector3d r_vec3;
      Point3d r_pt3;

      X = null;
      // Without a block instance the solve stops, and no output receives data.
      if (!GetDataBlockRef(DA, 0, ref X))
        return;

      // Output 0 comes from BlockInstance(), a TB_Block, which matches the TB_BlockParam
      // registered at that index.
      SetDataBlock(DA, 0, X.BlockInstance());
      r_pt3 = X.InsertPoint();
      SetDataPoint(DA, 1, r_pt3);
      r_vec3 = X.Normal();
      SetDataVector(DA, 2, r_vec3);
      SetDataNumber(DA, 3, (System.Double)(X.Rotation()));
      r_vec3 = X.Scale();
      SetDataVector(DA, 4, r_vec3);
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
        System.Drawing.Bitmap r_btm = (System.Drawing.Bitmap)LocalizedResources.ResourceManager.GetObject("BlockRefDecompose");
        GC.KeepAlive(this);
        return r_btm;
      }
    }
    #endregion

  }
}
