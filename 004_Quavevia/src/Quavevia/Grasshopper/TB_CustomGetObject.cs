namespace Quavevia.Grasshopper
{
  using Rhino.Input.Custom;

  /// <summary>
  /// Object getter that keeps an array of raw class pointers, so the caller must keep them valid.
  /// </summary>
  public unsafe class TB_CustomGetObject : GetObject
  {

    private TbRxClass*[] mObjectClasses;



    ///
    /// <summary>
    /// Creates an input custom object.
    /// </summary>
    ///
    /// <param name="objectClasses">
    /// A list of the approved object classes.
    /// </param>
    ///
    ///
    public TB_CustomGetObject(TbRxClass*[] objectClasses)
    {
      try
      {
        this.mObjectClasses = objectClasses;
      }
      catch
      {
        // If setup throws, the object is disposed before the exception is rethrown.
        this.Dispose(true);
        throw;
      }
    }

    // Only hatches, block instances and texts of the document have classes of their own here.
    public override bool CustomGeometryFilter(Rhino.DocObjects.RhinoObject rhObject, Rhino.Geometry.GeometryBase geometry, Rhino.DocObjects.ComponentIndex componentIndex)
    {
      TbRxClass* objectClass = geometry is Rhino.Geometry.Hatch ? Types.TB_Hatch.Class : geometry is Rhino.Geometry.InstanceReferenceGeometry ? Types.TB_BlockReference.Class : geometry is Rhino.Geometry.TextEntity ? Types.TB_Text.Class : null;
      foreach (TbRxClass* approved in mObjectClasses)
        if (objectClass != null && Module1.pje(objectClass, approved))
          return true;
      return false;
    }
  }
}
