/*
 * Holds the shared base classes of the landscape components. GarlaViaComponent adds read helpers
 * that post Grasshopper runtime messages when a read fails. It also adds write helpers that set a
 * lone value as an item instead of a one-element list, and turns native ids into landscape objects
 * through CreateLandsObject. GarlaViaBakeComponent adds baking that passes one document, one set
 * of attributes and one id list to each visible, bake-aware output.
 */
using System;
using System.Collections.Generic;

using Grasshopper.Kernel;
using Rhino;
using Rhino.DocObjects;
using Rhino.Geometry;
using Quavevia;
using Lands.Grasshopper.Types;
using static Lands.Grasshopper.Types.GarlaViaObject;

namespace Lands.Grasshopper.Components
{
  public abstract class GarlaViaComponent : Quavevia.Grasshopper.TB_Component
  {
    public GarlaViaComponent(string name, string nickname, string description, string category, string subCategory) : 
      base(name, nickname, description, category, subCategory)
    {
    }
    
    //---------------------------------------
    // Input get DA - with message
    //---------------------------------------

    public Boolean GetDataLaObject<T>(IGH_DataAccess DA, Int32 pos, ref T pLaObject) where T : GarlaViaObject
    {
      // Returns false and posts a warning naming the input's nickname when no valid value could be
      // collected at that index.
      Boolean wRetVal;
      String wIndex = null;

      // Because || short-circuits, IsValid is checked only after GetData succeeded. For example, a
      // failed read at an input nicknamed Path posts the warning Failed to collect 'Path'
      // parameter.
      if (!DA.GetData(pos, ref pLaObject) || !pLaObject.IsValid)
      {
        String wName = Params.Input[pos].NickName;
        wIndex = String.Format("Failed to collect '{0}' parameter.", wName);
        AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, wIndex);
        wRetVal = false;
      }

      else wRetVal = true;
      return wRetVal;
    }

    public Boolean GetDataObjectList<T>(IGH_DataAccess DA, Int32 pos, ref List<T> pList) where T : GarlaViaObject
    {
      // pList is replaced by a new list before collecting, so any list the caller passed in is
      // dropped. The method returns true on every path, so callers learn what was found from pList
      // itself.
      pList = new List<T>();
      Boolean wRetVal;

      if (DA.GetDataList(pos, pList))
      {
        wRetVal = true;
      }

      else wRetVal = true;
      return wRetVal;
    }

    //---------------------------------------
    // Input message
    //---------------------------------------

    public Boolean GetDataSpecie(IGH_DataAccess DA, Int32 pos, ref GarlaViaSpecie pSpecie)
    {
      bool wRetVal = true;

      // base.GetData's result is compared with true. A failed read returns false with no message
      // from this method, while a read species that is not valid posts its IsValidWhyNot text as a
      // warning.
      if (base.GetData(DA, pos, ref pSpecie) == wRetVal)
      {
        if (!pSpecie.IsValid)
        {
          AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, pSpecie.IsValidWhyNot);
          wRetVal = false;
        }
      }
      else wRetVal = false;

      return wRetVal;
    }

    //---------------------------------------
    // Output message
    //---------------------------------------

    public void SetDataSpecie(IGH_DataAccess DA, Int32 pos, GarlaViaSpecie pSpecie)
    {
      DA.SetData(pos, pSpecie);
    }

    public void SetDataObject(IGH_DataAccess DA, Int32 pos, TbDbObjectId objectId)
    {
      GarlaViaObject wpLandsObject = null;
      // CreateLandsObject comes from GarlaViaObject through the using static directive and turns
      // the id into the object set at pos.
      wpLandsObject = CreateLandsObject(objectId);
      DA.SetData(pos, wpLandsObject);
    }

    public void SetDataObjectList(IGH_DataAccess DA, Int32 pos, List<GarlaViaObject> pObjectList)
    {
      // A list of exactly one item is set as a single item; a null, empty or longer list goes to
      // SetDataList.
      if (pObjectList != null && pObjectList.Count == 1)
      {
        DA.SetData(pos, pObjectList[0]);
      }
      else
        DA.SetDataList(pos, pObjectList);
    }

    public unsafe void SetDataObjectList(IGH_DataAccess DA, Int32 pos, NativeHandle* objectIds)
    {
      Int32 wLimit;
      List<GarlaViaObject> wList = null;
      GarlaViaObject wpLandsObject = null;

      // The count is read again at each check and on each loop pass. With no ids, a null item is
      // set. One id goes through SetDataObject, and more ids become a list in index order, so
      // three ids give objects at positions 0, 1 and 2.
      if (Module1.GetObjectIdCount(objectIds) > 0)
      {
        if (Module1.GetObjectIdCount(objectIds) == 1)
        {
          SetDataObject(DA, pos, *Module1.GetObjectIdAt(objectIds, 0));
        }

        else
        {
          wList = new List<GarlaViaObject>();

          for (wLimit = 0; wLimit < Module1.GetObjectIdCount(objectIds); wLimit++)
          {
            wpLandsObject = CreateLandsObject(*Module1.GetObjectIdAt(objectIds, wLimit));
            wList.Add(wpLandsObject);
          }

          DA.SetDataList(pos, wList);
        }
      }
      else DA.SetData(pos, null);
    }
    
    //---------------------------------------
    // Add Messages
    //---------------------------------------

    public unsafe void AddLandsError(Tibo.ErrorStatus status)
    {
      String wIndex = null;

      // The error text reaches a message only when tbutNewString returns 0; any other result
      // leaves no message for this status.
      if ((Int32)Module1.tbutNewString(Module1.tiboErrorStatusText(status), ref wIndex) == 0)
      {
        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, String.Format("Solution error: {0}", wIndex));
      }
    }
  }

  //---------------------------------------
  // Bake compomentes
  //---------------------------------------

  public abstract class GarlaViaBakeComponent : GarlaViaComponent, IGH_BakeAwareObject
  {
    public GarlaViaBakeComponent(string visualName, string nickName, string description, string category, string subCategory) : 
      base(visualName, nickName, description, category, subCategory)
    {
    }

    public override void BakeGeometry(RhinoDoc doc, ObjectAttributes attr, List<Guid> obj_ids)
    {
      IGH_BakeAwareObject wpaBake;
      IGH_PreviewObject wpaPreview;
      IGH_Param wParam = null;

      wpaPreview = null;
      wpaBake = null;

      foreach (var wOutput in Params.Output)
      {
        wParam = wOutput;
        wpaPreview = wParam as IGH_PreviewObject;

        // Parameters that are not preview objects are never skipped as hidden; only those that are
        // also bake-aware get baked.
        if (wpaPreview != null && wpaPreview.Hidden)
        {
          continue;
        }
        wpaBake = wParam as IGH_BakeAwareObject;

        if (wpaBake == null)
        {
          continue;
        }
        wpaBake.BakeGeometry(doc, attr, obj_ids);
      }
    }
  }
}
