/*
 * Unpacks a forest option into its plant options and eight distribution settings on outputs 0 to
 * 8. These come in the same order that GarlaViaForestOptionCreate takes them as inputs, so the two
 * components can be chained. Integer settings go through SetDataInteger and real ones through
 * SetDataNumber, matching the parameter type registered at each index. When the option cannot be
 * read, SolveInstance returns before any output is set.
 */
using Lands.Grasshopper.Parameters;
using System;
using System.Collections.Generic;
using System.Drawing;
using Grasshopper.Kernel;
using Quavevia;
using Lands.Grasshopper.Types;

namespace Lands.Grasshopper.Components
{
  public class GarlaViaForestOptionComponents : GarlaViaComponent
  {
    public GarlaViaForestOptionComponents() : base("GarlaViaForestOptionComponents", "GarlaViaForestOptionComponents", "GarlaViaForestOptionComponents", "Lands.Grasshopper", "GarlaViaForestOption")
    {
    }

    protected override void RegisterInputParamsBasic(GH_InputParamManager pManager)
    {
      pManager.AddParameter(new GarlaViaForestOptionParam(), "GarlaViaForestOption", "GarlaViaForestOption", "GarlaViaForestOption", GH_ParamAccess.item);
    }

    protected override void RegisterOutputParams(GH_OutputParamManager pManager)
    {
      // plantOption is registered with list access, but a single plant option is still set as one
      // item below.
      pManager.AddParameter(new GarlaViaPlantOptionParam(), "plantOption", "plantOption", "plantOption", GH_ParamAccess.list);
      pManager.AddIntegerParameter("distributionMethod", "distributionMethod", "distributionMethod", GH_ParamAccess.item);
      pManager.AddIntegerParameter("numUnits", "numUnits", "numUnits", GH_ParamAccess.item);
      pManager.AddNumberParameter("separation", "separation", "separation", GH_ParamAccess.item);
      pManager.AddNumberParameter("arraySizeA", "arraySizeA", "arraySizeA", GH_ParamAccess.item);
      pManager.AddNumberParameter("arraySizeB", "arraySizeB", "arraySizeB", GH_ParamAccess.item);
      pManager.AddIntegerParameter("arraySpacing", "arraySpacing", "arraySpacing", GH_ParamAccess.item);
      pManager.AddNumberParameter("arrayRotation", "arrayRotation", "arrayRotation", GH_ParamAccess.item);
      pManager.AddNumberParameter("arrayVariation", "arrayVariation", "arrayVariation", GH_ParamAccess.item);
    }

    public override Guid ComponentGuid
    {
      get { return new Guid("{3390BFDE-1416-446C-81DE-6BB97864165D}"); }
    }
    override protected void SolveInstance(IGH_DataAccess DA)
    {
      GarlaViaForestOption wpOption = null;
      List<GarlaViaPlantOption> wPlantOptions = null;
      wpOption = null;

      if (!(GetDataOption(DA, 0, ref wpOption))) 
      {
        return;
      }

      wPlantOptions = wpOption.plantOption();

      // Exactly one plant option goes out through SetData. Every other case goes to SetDataList,
      // whether the list is empty, holds several items or is null. For example, three plant
      // options give a three-item list, while one gives a single item.
      if (wPlantOptions != null && wPlantOptions.Count == 1)
      {
        DA.SetData(0, wPlantOptions[0]);
      }
      else
        DA.SetDataList(0, wPlantOptions);

      // Indices 1 to 8 follow the registration order in RegisterOutputParams; reordering either
      // side sends values to the wrong outputs.
      SetDataInteger(DA, 1, wpOption.distributionMethod());
      SetDataInteger(DA, 2, wpOption.numUnits());
      SetDataNumber(DA, 3, wpOption.separation());
      SetDataNumber(DA, 4, wpOption.arraySizeA());
      SetDataNumber(DA, 5, wpOption.arraySizeB());
      SetDataInteger(DA, 6, wpOption.arraySpacing());
      SetDataNumber(DA, 7, wpOption.arrayRotation());
      SetDataNumber(DA, 8, wpOption.arrayVariation()); 
    }

    override protected Bitmap Icon
    {
      get { return Module1.GetResourceBitmap("GarlaViaForestOptionComponents"); }
    }
  }
}
