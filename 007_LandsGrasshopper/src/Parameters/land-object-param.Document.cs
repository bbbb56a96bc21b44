/*
 * Lets a landscape-object parameter pick one Rhino object from the document. LandsGetObject admits
 * only objects that map to a landscape object of type T. The prompt wraps the picked object's
 * landscape object as the value, linked back to the document object by its Guid.
 */
using Grasshopper.Kernel;
using Rhino;
using Rhino.DocObjects;
using Rhino.Geometry;
using Rhino.Input.Custom;
using Lands.Grasshopper.Types;

namespace Lands.Grasshopper.Parameters
{
  public partial class GarlaViaObjectParam<T>
  {
    private bool mIsHidden;

    // Picks one document object that a landscape object of this parameter's type was baked into,
    // and references it.
    protected override GH_GetterResult Prompt_Singular(ref T value)
    {
      using (LandsGetObject wGetter = new LandsGetObject())
      {
        // Any result other than an object, a cancelled pick included, cancels the prompt.
        if (wGetter.Get() != Rhino.Input.GetResult.Object)
          return GH_GetterResult.cancel;
        GarlaViaObject wpObject = GarlaViaObject.CreateLandsObject(Module1.FindLandsObject(wGetter.Object(0).ObjectId));
        // The Guid link lets the value be found in the document again later.
        wpObject.ReferenceID = wGetter.Object(0).ObjectId;
        value = (T)wpObject;
      }
      return GH_GetterResult.success;
    }

    class LandsGetObject : GetObject
    {
      public override bool CustomGeometryFilter(RhinoObject rhObject, GeometryBase geometry, ComponentIndex componentIndex)
      {
        // Only this filter makes sure the picked object's landscape object is a T, which the cast
        // in Prompt_Singular relies on.
        return GarlaViaObject.IsRelevantObject(rhObject) && Module1.GetLandsObject(Module1.FindLandsObject(rhObject.Id)) is T;
      }
    }
  }
}
