/*
 * Generic parameter for any landscape object type, adding viewport preview and baking on top of
 * TB_PersistentGeometryParam. Hidden is kept in mIsHidden, and preview calls go to the base's
 * Preview_ helpers. Baking asks each item to bake itself and collects the ids it reports.
 * GarlaViaObjectParamImp fixes the type to GarlaViaObject for components that take any landscape
 * object.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using Rhino;
using Rhino.Geometry;
using Rhino.DocObjects;
using Grasshopper.Kernel;
using Quavevia.Grasshopper;

namespace Lands.Grasshopper.Parameters
{
  public partial class GarlaViaObjectParam<T> : TB_PersistentGeometryParam<T>, IGH_PreviewObject, IGH_BakeAwareObject where T : Types.GarlaViaObject
  {
    /// <summary>
    /// The forest and parterre parameters override this id; GarlaViaObjectParamImp does not, so it
    /// shares this one.
    /// </summary>
    public override Guid ComponentGuid
    {
      get { return new Guid("{247336B1-F6FC-4C3B-B908-84489B7C1D6F}"); }
    }

    protected override Bitmap Icon
    {
      get { return Module1.GetResourceBitmap("GarlaViaObjectParam"); }
    }

    //---------------------------------------
    // Preview & Bake Elements
    //---------------------------------------

    public virtual Boolean Hidden
    {
      get { return mIsHidden; }
      set { mIsHidden = value; }
    }
    public virtual Boolean IsPreviewCapable
    {
      get { return true; }
    }
    public virtual BoundingBox ClippingBox
    {
      // The box is recomputed on every read; nothing is cached here.
      get { return Preview_ComputeClippingBox(); }
    }

    public virtual Boolean IsBakeCapable
    {
      get { return (m_data != null && !m_data.IsEmpty) ? true : false; }
    }

    //---------------------------------------
    // Construct
    //---------------------------------------

    public GarlaViaObjectParam() : base
    (new GH_InstanceDescription("LObject", "LObject", "Represents a list of Lands objects.", "Params", "Landscaping objects"), false)
    {
      // Both constructors start with the preview shown.
      mIsHidden = false;
    }

    public GarlaViaObjectParam(GH_InstanceDescription desc) : base(desc, false)
    {
      mIsHidden = false;
    }

    //---------------------------------------
    // Preview Methods
    //---------------------------------------

    public virtual void DrawViewportWires(IGH_PreviewArgs args)
    {
      Preview_DrawWires(args);
    }

    public virtual void DrawViewportMeshes(IGH_PreviewArgs args)
    {
      Preview_DrawMeshes(args);
    }

    //---------------------------------------
    // Bake Methods
    //---------------------------------------

    public virtual void BakeGeometry(RhinoDoc pDoc, List<Guid> pObjectIds)
    {
      BakeGeometry(pDoc, null, pObjectIds);
    }

    public virtual void BakeGeometry(RhinoDoc pDoc, ObjectAttributes pObjectAttribs, List<Guid> pObjectIds)
    {
      IGH_BakeAwareData wpObject;
      System.Collections.IEnumerator wEnumerator = null;
      Guid wObjectGuid;

      // Null attributes become the document defaults; the two-argument overload relies on this by
      // passing null.
      if (pObjectAttribs == null)
      {
        pObjectAttribs = pDoc.CreateDefaultAttributes();
      }

      for (wEnumerator = m_data.GetEnumerator(); wEnumerator.MoveNext(); )
      {
        // Each item is cast to IGH_BakeAwareData, null entries are skipped, and an id is added
        // only when the item reports a successful bake.
        wpObject = (IGH_BakeAwareData)wEnumerator.Current;

        if (wpObject == null)
        {
          continue;
        }

        if (wpObject.BakeGeometry(pDoc, pObjectAttribs, out wObjectGuid))
          pObjectIds.Add(wObjectGuid);
      }
    }
  }

  public class GarlaViaObjectParamImp : GarlaViaObjectParam<Types.GarlaViaObject>
  {
    public GarlaViaObjectParamImp() : base() { }

    protected override Bitmap Icon
    {
      get { return Module1.GetResourceBitmap("GarlaViaObjectParam"); }
    }
  }
}
