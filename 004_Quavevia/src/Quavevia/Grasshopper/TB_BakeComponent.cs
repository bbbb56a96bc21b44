/*
 * Base component whose bake delegates to its output parameters: each output that is bake-aware and
 * not a hidden preview bakes itself with the same document and attributes, adding its ids to
 * obj_ids.
 */
namespace Quavevia.Grasshopper
{
  using System;
  using System.Collections.Generic;
  using global::Grasshopper.Kernel;
  using Rhino.DocObjects;

  public abstract class TB_BakeComponent : TB_Component, IGH_BakeAwareObject
  {
    public TB_BakeComponent(string visualName, string nickName, string description, string category, string subCategory) :
      base(visualName, nickName, description, category, subCategory)
    {
    }

    public override void BakeGeometry(Rhino.RhinoDoc doc, ObjectAttributes attr, List<Guid> obj_ids)
    {
      IGH_BakeAwareObject bake = null;
      IGH_PreviewObject preview = null;

      foreach (IGH_Param param in Params.Output)
      {
        preview = param as IGH_PreviewObject;
        if(preview != null)
        {
          // A hidden output is left out of the bake even when it holds data.
          if (preview.Hidden)
            continue;
        }

        bake = param as IGH_BakeAwareObject;
        if (bake == null)
          continue;

        bake.BakeGeometry(doc, attr, obj_ids);
      }
      GC.KeepAlive(this);
    }
  }
}
