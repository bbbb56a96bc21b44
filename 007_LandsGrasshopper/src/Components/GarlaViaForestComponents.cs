using System;
using System.Drawing;
using Grasshopper.Kernel;
using Quavevia;
using Lands.Grasshopper.Types;

namespace Lands.Grasshopper.Components
{
  public class GarlaViaForestComponents : GarlaViaComponent
  {
    public override Guid ComponentGuid
    {
      get { return new Guid("{168EC10D-DAC8-4DD6-9C8D-EDCDDDF785BD}"); }
    }

    /// <summary>
    /// Splits a forest into its path curve (0), positions (1) and option (2); if the forest is
    /// missing, the outputs stay unset.
    /// </summary>
    override protected void SolveInstance(IGH_DataAccess DA)
    {
      GarlaViaForest wpForest = null;
      wpForest = null;

      if (!GetDataLaObject(DA, 0, ref wpForest))
      {
        return;
      }

      SetDataCurve(DA, 0, wpForest.PathCurve());
      SetDataPointList(DA, 1, wpForest.Positions());
      SetDataOption(DA, 2, wpForest.Option());
    }

    override protected Bitmap Icon
    {
      get { return Module1.GetResourceBitmap("GarlaViaForestComponents"); }
    }
  }
}
