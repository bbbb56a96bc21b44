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
    public override Guid ComponentGuid
    {
      get { return new Guid("{3390BFDE-1416-446C-81DE-6BB97864165D}"); }
    }
    /// <summary>
    /// Output indices follow the option fields in order: plant options, distribution, unit count,
    /// separation, array sizes, spacing, rotation and variation.
    /// </summary>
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

      // A single plant option is output as one value rather than a one-element list.
      if (wPlantOptions != null && wPlantOptions.Count == 1)
      {
        DA.SetData(0, wPlantOptions[0]);
      }
      else
        DA.SetDataList(0, wPlantOptions);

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
