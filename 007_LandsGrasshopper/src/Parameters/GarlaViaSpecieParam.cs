/*
 * Grasshopper parameter for species. After data is collected, it tries to load species that refer
 * to an object but are not yet loaded, and it bakes its items as IGH_BakeAwareData. A species that
 * fails to load is replaced by null, and both the loading loop and the bake loop skip null
 * entries.
 */
using System;
using System.Collections.Generic;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Rhino.Geometry;
using Rhino.Geometry.Collections;
using Rhino.DocObjects;
using Quavevia.Grasshopper;
using System.Drawing;
using Rhino;

namespace Lands.Grasshopper.Parameters
{
  public class GarlaViaSpecieParam : TB_PersistentParam<Types.GarlaViaSpecie>, IGH_BakeAwareObject
  {
    public GarlaViaSpecieParam() : base(new GH_InstanceDescription("GarlaViaSpecieParam", "GarlaViaSpecieParam", "GarlaViaSpecieParam", "Params", "Landscaping objects"), false) { }
    public override Guid ComponentGuid
    {
      get { return new Guid("{C18A7575-5663-474F-B414-9AB6A14108D6}"); }
    }

    public override void OnVolatileDataCollected()
    {
      Types.GarlaViaSpecie wpObject;
      Int32 i;
      List<Types.GarlaViaSpecie> wList;
      wList = null;
      wpObject = null;

      // Loading runs only when nothing is wired into the parameter, so only its locally set values
      // are checked; data arriving from sources passes through untouched.
      if (this.SourceCount == 0)
      {
        foreach (var wBranch in m_data.Branches)
        {
          wList = wBranch;

          for (i = 0; i < wList.Count; i++)
          {
            wpObject = wList[i];

            if (wpObject == null)
            {
              continue;
            }

            // Only referenced species that are not yet loaded are loaded, against whichever
            // document is active when collection runs.
            if (wpObject.IsReferencedObject && !wpObject.IsObjectLoaded)
            {
              {
                if (!wpObject.LoadObject(RhinoDoc.ActiveDoc))
                {
                  String wName = wpObject.ReferenceName;
                  {
                    var wTemp = this.TypeName;
                    AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, string.Format("{0} '{1}' failed to load", wTemp, wName));
                  }
                  // Nulling the slot keeps a failed species from flowing on. The warning above
                  // names the parameter's TypeName and the species' ReferenceName.
                  wList[i] = null;
                }
              }
            }
          }
        }
      }
    }

    public virtual Boolean IsBakeCapable
    {
      // Bake is offered only when data exists and holds at least one item.
      get { return (m_data != null && !m_data.IsEmpty) ? true : false; }
    }

    //---------------------------------------
    // Bake Methods
    //---------------------------------------

    public virtual void BakeGeometry(RhinoDoc pDoc, ObjectAttributes pObjectAttribs, List<Guid> pObjectIds)
    {
      IGH_BakeAwareData wpObject;
      System.Collections.IEnumerator wEnumerator = null;
      Guid wObjectGuid;

      // Null attributes are replaced by the document's defaults, which is how the two-argument
      // overload below bakes.
      if (pObjectAttribs == null)
      {
        pObjectAttribs = pDoc.CreateDefaultAttributes();
      }

      for (wEnumerator = m_data.GetEnumerator(); wEnumerator.MoveNext(); )
      {
        wpObject = (IGH_BakeAwareData)wEnumerator.Current;

        if (wpObject == null)
        {
          continue;
        }

        // GarlaViaSpecie.BakeGeometry always returns false, so species add no ids here.
        if (wpObject.BakeGeometry(pDoc, pObjectAttribs, out wObjectGuid))
          pObjectIds.Add(wObjectGuid);
      }
    }

    public virtual void BakeGeometry(RhinoDoc pDoc, List<Guid> pObjectIds)
    {
      BakeGeometry(pDoc, null, pObjectIds);
    }

    override protected Bitmap Icon
    {
      get { return Module1.GetResourceBitmap("GarlaViaSpeciesParam"); }
    }
  }
}
