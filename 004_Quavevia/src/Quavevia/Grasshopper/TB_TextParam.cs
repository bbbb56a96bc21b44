namespace Quavevia.Grasshopper
{
  using System;
  using System.Drawing;
  using System.Collections;
  using System.Collections.Generic;
  using System.Runtime.InteropServices;

  using global::Grasshopper.Kernel;
  using global::Grasshopper.Kernel.Data;
  using global::Grasshopper.Kernel.Types;
  using Rhino;
  using Rhino.Collections;
  using Rhino.Display;
  using Rhino.Geometry;
  using Rhino.Runtime.InteropWrappers;


  /// <summary>
  /// Text parameter that previews its values in the viewports and bakes them into the Rhino
  /// document.
  /// </summary>
  public class TB_TextParam : TB_PersistentGeometryParam<Types.TB_Text>, IGH_PreviewObject, IGH_BakeAwareObject
  {

    #region fields
    private bool mIsHidden;
    #endregion

    #region constructors
    /// <summary>
    /// Initializes a new instance of the TB_TextParam class.
    /// </summary>
    /// <param name="desc">
    /// Parameter description.
    /// </param>
    public TB_TextParam(GH_InstanceDescription desc) :
      base(desc, false)
    {
    }

    /// <summary>
    /// Constructs a new instance of TB_TextParam.
    /// </summary>
    public TB_TextParam() :
      base(new GH_InstanceDescription("Text", "Text", "Represents a list of texts.", "Params", "Geometry"), false)
    {
    }
    #endregion

    #region overrides
    #region abstract class GH_Param_Goo<T> overrides

    /// <summary>
    /// Gets the unique ID for this parameter.
    /// </summary>
    public override Guid ComponentGuid
    {
      get { return new Guid("{1ED3DBAF-D615-44ED-AA8E-1F7B54BFFBC6}"); }
    }

    /// <summary>
    /// Icon representing this Parameter
    /// </summary>
    protected override System.Drawing.Bitmap Icon
    {
      get
      {
        // Returns null if the resource is missing, and the cast keeps that null.
        System.Drawing.Bitmap r_btm = (System.Drawing.Bitmap)LocalizedResources.ResourceManager.GetObject("TextParam");
        return r_btm;
      }
    }
    #endregion
    #region interface IGH_PreviewObject overrides
    /// <summary>
    /// Gets a value indicating whether or not this object is locally hidden.
    /// </summary>
    public virtual bool Hidden
    {
      // The hidden flag is held only in this field, so a new instance always starts visible.
      get { return mIsHidden; }
      set { mIsHidden = value; }
    }
    /// <summary>
    /// Gets a value indicating whether or not this object can actually render geometry.
    /// </summary>
    public virtual bool IsPreviewCapable
    {
      // Always true, so preview visibility depends only on Hidden.
      get { return true; }
    }
    public virtual void DrawViewportWires(IGH_PreviewArgs args)
    {
      // Drawing is handed to the base preview helper, which draws the volatile data.
      Preview_DrawWires(args);
    }



    public virtual void DrawViewportMeshes(IGH_PreviewArgs args)
    {
      Preview_DrawMeshes(args);
    }



    public virtual BoundingBox ClippingBox
    {
      get
      {
        // The viewport uses this box to set its clipping planes, so it must enclose every
        // previewed item.
        BoundingBox r_bx = Preview_ComputeClippingBox();
        return r_bx;
      }
    }
    #endregion
    #region interface IGH_BakeAwareObject overrides
    /// <summary>
    /// Determines whether there is geometry to bake.
    /// </summary>
    /// <returns>True if this parameter has any volatile data, false otherwise.</returns>
    public virtual bool IsBakeCapable
    {
      get
      {
        // Checks the volatile data, not the persistent data, so nothing is bakeable until a
        // solution has run.
        bool r_bool = m_data != null && !m_data.IsEmpty;
        GC.KeepAlive(this);
        return r_bool;
      }
    }
    /// <summary>
    /// Bakes this parameter and its volatile data into a RhinoCommon document.
    /// </summary>
    /// <param name="pDoc">Target document.</param>
    /// <param name="pObjectAttribs">Attributes to accompany this geometry. May be Null.</param>
    /// <param name="pObjectIds">List of identifiers for the objects that have just been added.</param>
    public virtual void BakeGeometry(RhinoDoc pDoc, Rhino.DocObjects.ObjectAttributes pObjectAttribs, List<Guid> pObjectIds)
    {
      IEnumerator r_source = null;
      IGH_BakeAwareData r_bwd = null;
      bool r_bool = false;

      // When null, the document's default attributes are used, so every item shares one set of
      // attributes.
      if (pObjectAttribs == null)
        pObjectAttribs = pDoc.CreateDefaultAttributes();

      // This throws if m_data is null, so call it only when IsBakeCapable holds.
      r_source = m_data.GetEnumerator();
      try
      {
        while (r_source.MoveNext())
        {
          // Every item must implement IGH_BakeAwareData, or the cast throws and stops the bake.
          r_bwd = (IGH_BakeAwareData)r_source.Current;
          if ((r_bwd != null))
          {
            Guid r_object_id = new Guid();
            r_bool = r_bwd.BakeGeometry(pDoc, pObjectAttribs, out r_object_id);
            // Only successful bakes are recorded, so pObjectIds may be shorter than the data
            // count.
            if (r_bool)
              pObjectIds.Add(r_object_id);
          }
        }
      }
      finally
      {
        var r_enu = r_source as IDisposable;
        if (r_enu != null) r_enu.Dispose();
      }
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Bakes this parameter and its volatile data into a RhinoCommon document.
    /// </summary>
    /// <param name="pDoc">Target document.</param>
    /// <param name="pObjectIds">List of identifiers for the objects that have just been added.</param>
    public virtual void BakeGeometry(RhinoDoc pDoc, List<Guid> pObjectIds)
    {
      // Passing null attributes makes the overload fall back to the document defaults.
      BakeGeometry(pDoc, null, pObjectIds);
    }
    #endregion
    #endregion
  }
}
