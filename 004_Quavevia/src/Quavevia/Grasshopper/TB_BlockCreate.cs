/*
 * Grasshopper component that builds a block definition from a list of geometry, a name and an
 * origin, and adds it to the active Rhino document's instance definitions. It then outputs a block
 * loaded from that document under the same name. Because it derives from TB_BakeComponent, baking
 * goes through the block output parameter.
 */
namespace Quavevia.Grasshopper
{
  using System;
  using System.Drawing;

  using global::Grasshopper.Kernel;
  using Rhino;
  using Rhino.Collections;
  using Rhino.Geometry;

  public class TB_BlockCreate : TB_BakeComponent
  {

    public TB_BlockCreate () :
      base ("Block Definition", "BlockDef", "Create a new block definition.", "VisualARQ", "D.Generics")
    {
    }

    public override Guid ComponentGuid 
    {
      get
      {
        Guid r_obj = new Guid("{A619B699-73D5-46E3-BC78-070ED3C98771}");
        GC.KeepAlive(this);
        return r_obj;
      }
    }

    protected override void RegisterInputParams (GH_InputParamManager pManager)
    {
      Point3d r_pt3 = new Point3d(0.0, 0.0, 0.0);

      pManager.AddGeometryParameter("Geometry", "G", "Block geometry", GH_ParamAccess.list);
      // With nothing connected, the name defaults to "Block", so every unconnected solve uses that
      // one name.
      pManager.AddTextParameter("Name", "N", "Block name", GH_ParamAccess.item, "Block");
      pManager.AddPointParameter("Origin", "O", "Block origin", GH_ParamAccess.item, r_pt3);
      GC.KeepAlive(this);
    }



    protected override void RegisterOutputParams (GH_OutputParamManager pManager)
    {
      TB_BlockParam r_pm;

      System.String v0; 
      System.String v1; 
      System.String v2 = "Resulting block";
      v1 = "B";
      v0 = "Block";
      r_pm = new TB_BlockParam();
      pManager.AddParameter(r_pm, v0, v1, v2, GH_ParamAccess.item);
      GC.KeepAlive(this);
    }



    /// <summary>
    /// The method is marked unsafe only because GetDataPoint writes the origin through a pointer to
    /// the local Point3d.
    /// </summary>
    protected override unsafe void SolveInstance (IGH_DataAccess DA)
    {
      System.Collections.Generic.List<global::Grasshopper.Kernel.Types.IGH_GeometricGoo> geometry = null;
      string name = null;
      Point3d origin;
      // The getters run left to right and short-circuit, so a missing geometry list skips reading
      // the name and origin; any failure leaves the output unset.
      if (!GetDataGeometryList(DA, 0, ref geometry) || !GetDataStringNonEmpty(DA, 1, ref name) || !GetDataPoint(DA, 2, &origin))
        return;
      // The definition goes into the document's block table, replacing one of the same name.
      RhinoDoc.ActiveDoc.InstanceDefinitions.Add(name, string.Empty, origin, System.Linq.Enumerable.Select(geometry, g => global::Grasshopper.Kernel.GH_Convert.ToGeometryBase(g)));
      // The block is identified by its name alone and is then loaded from the same active document
      // that just received the definition.
      Types.TB_Block block = new Types.TB_Block { Name = name };
      block.LoadObject(RhinoDoc.ActiveDoc);
      SetDataBlock(DA, 0, block);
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
        System.Drawing.Bitmap r_btm = (System.Drawing.Bitmap)LocalizedResources.ResourceManager.GetObject("BlockCreate");
        GC.KeepAlive(this);
        return r_btm;
      }
    }
    #endregion

  }
}
