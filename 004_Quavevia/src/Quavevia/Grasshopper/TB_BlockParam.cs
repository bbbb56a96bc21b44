namespace Quavevia.Grasshopper
{
  using System;
  using System.Drawing;
  using System.Collections;
  using System.Collections.Generic;
  using System.Linq;

  using global::Grasshopper.Kernel;
  using Rhino;
  using Rhino.Collections;
  using Rhino.DocObjects;
  using Rhino.Geometry;

  /// <summary>
  /// Block definition parameter. Referenced blocks load on demand and can be baked.
  /// </summary>
  public class TB_BlockParam : TB_PersistentParam<Types.TB_Block>, IGH_BakeAwareObject
  {

    #region constructors
    /// <summary>
    /// Initializes a new instance of the TB_BlockParam class.
    /// </summary>
    /// <param name="desc">
    /// Parameter description.
    /// </param>
    public TB_BlockParam(GH_InstanceDescription desc) :
      base(desc, false)
    {
    }

    /// <summary>
    /// Constructs a new instance of TB_BlockParam.
    /// </summary>
    public TB_BlockParam() :
      base(new GH_InstanceDescription("Block Definition", "BlockDef", "Represents a Rhino geometry block definition.", "Params", "Geometry"), false)
    {
    }
    #endregion

    #region overrides

    /// <summary>
    /// Runs after data collection to make sure that referenced blocks are loaded before they are
    /// used.
    /// </summary>
    public override void OnVolatileDataCollected()
    {
      Types.TB_Block X = null;
      int r_cnt = 0;

      X = null;

      // Runs only when nothing is wired in, meaning the data is persistent and may point to
      // document objects.
      if (this.SourceCount == 0)
      {
        var r_enu0 = m_data.Branches.GetEnumerator();
        try
        {
          while (r_enu0.MoveNext())
          {
            var r_el0 = r_enu0.Current;
            r_cnt = 0;
            while (r_cnt < r_el0.Count)
            {
              X = r_el0[r_cnt];
              if (X != null)
              {
                // Loading is tried only for referenced items that are not yet loaded, against the
                // active Rhino document.
                if ((X.IsReferencedObject && !X.IsObjectLoaded) && !X.LoadObject(RhinoDoc.ActiveDoc))
                {
                  // Reads the name before the slot is cleared, so the warning can still report it.
                  string r_tmp0 = X.Name;
                  AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, string.Format("Block '{0}' failed to load", r_tmp0));
                  // A failed load leaves null in that slot, which keeps branch sizes and indices
                  // fixed for downstream.
                  r_el0[r_cnt] = null;
                }
              }
              ++r_cnt;
            }
          }
        }
        finally
        {
          var r_tmp1 = r_enu0 as System.IDisposable;
          if (r_tmp1 != null) r_tmp1.Dispose();
        }
      }
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Gets the unique ID for this parameter.
    /// </summary>
    public override Guid ComponentGuid
    {
      get
      {
        Guid r_obj = new Guid("{43A18A68-9CBD-44BE-ABDB-B4EA887BDBAF}");
        GC.KeepAlive(this);
        return r_obj;
      }
    }



    /// <summary>
    /// Icon representing this Parameter
    /// </summary>
    protected override System.Drawing.Bitmap Icon
    {
      get
      {
        System.Drawing.Bitmap r_btm = (System.Drawing.Bitmap)LocalizedResources.ResourceManager.GetObject("BlockParam");
        GC.KeepAlive(this);
        return r_btm;
      }
    }

    /// <summary>
    /// Determines whether there is geometry to bake.
    /// </summary>
    /// <returns>True if this parameter has any volatile data, false otherwise.</returns>
    public virtual bool IsBakeCapable
    {
      get
      {
        // Checks the volatile data, so nothing is bakeable before a solution has run.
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
    public virtual void BakeGeometry(RhinoDoc pDoc, ObjectAttributes pObjectAttribs, List<Guid> pObjectIds)
    {
      IEnumerator r_source = null;
      IGH_BakeAwareData r_bwd = null;
      bool r_bool = false;

      // When null, the document's default attributes are used for every block.
      if (pObjectAttribs == null)
        pObjectAttribs = pDoc.CreateDefaultAttributes();

      // This throws if m_data is null, so call it only when IsBakeCapable holds.
      r_source = m_data.GetEnumerator();
      try
      {
        while (r_source.MoveNext())
        {
          // Null entries, such as blocks that failed to load, are skipped. Non-null items must
          // implement IGH_BakeAwareData, or the cast throws.
          r_bwd = (IGH_BakeAwareData)r_source.Current;
          if ((r_bwd != null))
          {
            Guid r_object_id = new Guid();
            r_bool = r_bwd.BakeGeometry(pDoc, pObjectAttribs, out r_object_id);
            // Only successful bakes add an id, so the list may be shorter than the data count.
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
  }
}
