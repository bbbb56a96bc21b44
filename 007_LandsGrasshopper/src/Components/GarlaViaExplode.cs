/*
 * Unpacks any landscape object at the single item input into its parts, curves, points and option
 * on outputs 0 to 3, in the order they are registered. When the input cannot be read or is not
 * valid, GetDataLaObject posts its warning and SolveInstance returns before any output is set.
 */
using System;
using System.Drawing;
using Grasshopper.Kernel;
using Rhino.Geometry;
using Lands.Grasshopper.Parameters;
using Lands.Grasshopper.Types;

namespace Lands.Grasshopper.Components
{
  public class GarlaViaExplode : GarlaViaComponent
  {
    public GarlaViaExplode() : base("GarlaViaExplode", "GarlaViaExplode", "GarlaViaExplode", "Lands.Grasshopper", "GarlaViaObject")
    {
    }

    protected override void RegisterInputParamsBasic(GH_InputParamManager pManager)
    {
      pManager.AddParameter(new GarlaViaObjectParamImp(), "GarlaViaObject", "GarlaViaObject", "GarlaViaObject", GH_ParamAccess.item);
    }

    protected override void RegisterOutputParams(GH_OutputParamManager pManager)
    {
      // Parts uses GarlaViaObjectParamImp, the same parameter type as the input, so each part can
      // be wired back into this component and unpacked again.
      pManager.AddParameter(new GarlaViaObjectParamImp(), "Parts", "Parts", "Parts", GH_ParamAccess.list);
      pManager.AddCurveParameter("Curves", "Curves", "Curves", GH_ParamAccess.list);
      pManager.AddPointParameter("Points", "Points", "Points", GH_ParamAccess.list);
      pManager.AddGenericParameter("Option", "Option", "Option", GH_ParamAccess.item);
    }

    /// <summary>
    /// Any landscape object: the objects it is made of, its curves, its points and its option.
    /// </summary>
    override protected void SolveInstance(IGH_DataAccess DA)
    {
      GarlaViaObject wpObject = null;
      if (!GetDataLaObject(DA, 0, ref wpObject))
      {
        return;
      }
      // SetDataObjectList sets a lone part as a single item instead of a one-element list.
      SetDataObjectList(DA, 0, wpObject.Parts());
      SetDataCurveList(DA, 1, wpObject.Curves());
      SetDataPointList(DA, 2, wpObject.Points());
      SetDataOption(DA, 3, wpObject.Option());
    }

    public override Guid ComponentGuid
    {
      get { return new Guid("{C50215EE-3A4B-4355-B3C3-35B79A85E1D7}"); }
    }

    override protected Bitmap Icon
    {
      get { return Module1.GetResourceBitmap("GarlaViaExplode"); }
    }
  }
}
