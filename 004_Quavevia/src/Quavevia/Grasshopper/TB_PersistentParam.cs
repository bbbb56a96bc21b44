namespace Quavevia.Grasshopper
{
  using System;
  using System.Drawing;
  using global::Grasshopper.Kernel;
  using global::Grasshopper.Kernel.Types;

  /// <summary>
  /// Shared base for non-geometric persistent parameters, with a parameterless-constructible goo
  /// type T.
  /// </summary>
  public abstract class TB_PersistentParam<T> : GH_PersistentParam<T>, IDisposable
    where T : class, IGH_Goo
  {
    
    /// <summary>
    /// Uses the base constructor's default list setting.
    /// </summary>
    protected TB_PersistentParam(GH_InstanceDescription tag) :
      base(tag)
    {
    }

    /// <summary>
    /// Pass false for bIsListParam to get an item-based parameter, as the derived block parameter
    /// does.
    /// </summary>
    protected TB_PersistentParam(GH_InstanceDescription tag, bool bIsListParam) :
      base(tag, bIsListParam)
    {
    }

    ///
    /// <summary>
    /// Creates a parameter with the specified properties.
    /// </summary>
    ///
    /// <param name="name">
    /// The name of the parameter. This name should be suitable for use in
    /// programming code (so, no spaces or special characters). Per Rhino and 
    /// Grasshopper conventions, names should be singular and start with a capital.
    /// eg "Curve", "Brep"
    /// </param>
    ///
    /// <param name="nickname">
    /// The nickname of the parameter. A nickname can contain spaces and 
    /// special characters, but it must be unique amongst all parameters.
    /// </param>
    ///
    /// <param name="description">
    /// The human readable description of the parameter. This should be
    /// a few sentences long and describe the data input to or output from
    /// the parameter.
    /// </param>
    ///
    /// <param name="category">
    /// The category the parameter will be filed under. eg "Primitive".
    /// </param>
    ///
    /// <param name="subCategory">
    /// The sub-category the parameter will be filed under. eg "Point".
    /// </param>
    protected TB_PersistentParam(string name, string nickname, string description, string category, string subCategory) :
      base(name, nickname, description, category, subCategory)
    {
    }

    protected override T InstantiateT()
    {
      // Needs T to have a public parameterless constructor, or this throws at run time.
      T r_obj = (T)Activator.CreateInstance(typeof(T));
      GC.KeepAlive(this);
      return r_obj;
    }

    /// <summary>
    /// Only passes through to the base, and stays here as a place for subclasses to hook in.
    /// </summary>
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

    /// <summary>
    /// Both disposal paths end in DisposeNative, which currently does nothing, so disposal frees
    /// nothing yet.
    /// </summary>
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
      // Suppressing finalization after disposal keeps the object from being finalized a second
      // time.
      this.Dispose(true);
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }
  }
}
