/*
 * Defines a parameter option that stores a category, an integer type and a description. The file
 * also declares two persistent Grasshopper parameters, one for hatch options and one for these
 * parameter options. Each has a fixed component id and loads its icon by name from localized
 * resources. The option type reports no style class.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Drawing;
using GH_IO.Serialization;
using Grasshopper.Kernel.Types;
using Grasshopper.Kernel;

namespace Quavevia.Grasshopper
{
  public partial class TB_ParameterOption : TB_Option
  {
    public TB_ParameterOption(string pCategory, int type, string pDescription)
    {
      mpCategory = pCategory;
      mType = type;
      mpDescription = pDescription;
    }
    /// <summary>
    /// The default is the General category with type 0 and an empty description.
    /// </summary>
    public TB_ParameterOption()
    {
      mpCategory = "General";
      mType = 0;
      mpDescription = "";
    }

    public unsafe override TbRxClass* StyleClass()
    {
      return null;
    }
    /// <summary>
    /// The copy is built from the three accessors, so only category, type and description carry
    /// over.
    /// </summary>
    public override IGH_Goo Duplicate() { return new TB_ParameterOption(category(), type(), description()); }
    public override string TypeName { get { return "Parameter Options"; } }
    /// <summary>
    /// Returns a fixed label whatever the field values are.
    /// </summary>
    public override string ToString()
    {
      return "Parameter Options";
    }
    public string category() { return mpCategory; }
    public int type() { return mType; }
    public string description() { return mpDescription; }

  }
  public class TB_HatchOptionParam : TB_PersistentParam<Quavevia.Grasshopper.Types.TB_HatchOption>
  {
    public TB_HatchOptionParam() : base(new GH_InstanceDescription("Hatch Options", "HatchOpts", "Represents a list of hatch options", "Params", "Geometry"), false) { }
    public override Guid ComponentGuid
    {
      get
      {
        // B90854F6-3847-43B4-BE70-FAA014D3E4C6
        return new Guid("{B90854F6-3847-43B4-BE70-FAA014D3E4C6}");
      }
    }

    protected override Bitmap Icon {
      get {
        Bitmap bmp = (Bitmap)LocalizedResources.ResourceManager.GetObject("HatchOptionParam");
        GC.KeepAlive(this);
        return bmp; }
    }
  }
  public class TB_ParameterOptionParam : TB_PersistentParam<Quavevia.Grasshopper.TB_ParameterOption>
  {
    /// <summary>
    /// Passes null for both category and subcategory, while the hatch parameter uses Params and
    /// Geometry.
    /// </summary>
    public TB_ParameterOptionParam() : base(new GH_InstanceDescription("ParamOpts", "ParamOpts", "Parameter Options", null/*subcategory*/, null/*category */), false) { }
    /// <summary>
    /// The id is written in upper case, but Guid parsing ignores case, so it is the same value as
    /// the comment.
    /// </summary>
    public override Guid ComponentGuid
    {
      get
      {
        // a62f0262-a922-4c99-9495-439be3aabefc
        return new Guid("{A62F0262-A922-4C99-9495-439BE3AABEFC}");
      }
    }

    protected override Bitmap Icon
    {
      get
      {
        Bitmap bmp = (Bitmap)LocalizedResources.ResourceManager.GetObject("ParameterOptionParam");
        GC.KeepAlive(this);
        return bmp;
      }
    }
  }
}
