/*
 * Generic base for geometry parameters whose items are created by reflection and can reference a
 * single object picked in the Rhino document. Prompt_Singular builds an empty item and restricts
 * the pick to that item's object class. It then stores the picked object's id and loads its
 * geometry from the active document. Dispose follows the usual pattern, and both of its paths end
 * in an empty DisposeNative.
 */
namespace Quavevia.Grasshopper
{
  using System;
  using global::Grasshopper.Kernel;
  using global::Grasshopper.Kernel.Types;
  using Rhino.Geometry;
  using Rhino.Geometry.Collections;

  public abstract class TB_PersistentGeometryParam<T> : GH_PersistentGeometryParam<T>, IDisposable
    where T : class, IGH_GeometricGoo
  {
    protected TB_PersistentGeometryParam(GH_InstanceDescription tag) :
      base(tag)
    {
    }

    protected TB_PersistentGeometryParam(GH_InstanceDescription tag, bool bIsListParam) :
      base(tag, bIsListParam)
    {
    }

    protected override T InstantiateT()
    {
      // T needs a public parameterless constructor; otherwise Activator throws.
      T r_obj = (T)Activator.CreateInstance(typeof(T));
      GC.KeepAlive(this);
      return r_obj;
    }

    // Picks one object of the parameter's class from the document and references it.
    protected override unsafe GH_GetterResult Prompt_Singular(ref T value)
    {
      // The cast assumes T derives from TB_Entity; any other T throws InvalidCastException here.
      Types.TB_Entity entity = (Types.TB_Entity)(object)InstantiateT();
      using (TB_CustomGetObject go = new TB_CustomGetObject(new TbRxClass*[] { entity.ObjectClass }))
      {
        // Any result other than a picked object, such as a cancel, returns cancel and leaves value
        // unchanged.
        if (go.Get() != Rhino.Input.GetResult.Object)
          return GH_GetterResult.cancel;
        entity.ReferenceID = go.Object(0).ObjectId;
      }
      // If the geometry fails to load, the result is cancel and value is not assigned, even though
      // the pick succeeded.
      if (!entity.LoadGeometry(Rhino.RhinoDoc.ActiveDoc))
        return GH_GetterResult.cancel;
      value = (T)(object)entity;
      return GH_GetterResult.success;
    }

    public override void AddedToDocument(GH_Document pDocument)
    {
      base.AddedToDocument(pDocument);
    }

    public override void RemovedFromDocument(GH_Document pDocument)
    {
      base.RemovedFromDocument(pDocument);
    }

    private void DisposeManaged()
    {
      DisposeNative();
    }

    private void DisposeNative()
    {
    }

    protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        DisposeManaged();
      }
      else
      {
        DisposeNative();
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
