using System;
using System.Drawing;
using Grasshopper.Kernel;
using Quavevia;
using Lands.Grasshopper.Types;

namespace Lands.Grasshopper.Components
{
  public class GarlaViaParterreComponents : GarlaViaComponent
  {
    public override Guid ComponentGuid
    {
      get { return new Guid("{8A4C6A2F-8669-4D34-B376-7ADC733BBA8A}"); }
    }

    /// <summary>
    /// Outputs the path curve at 0 and the option at 1; nothing is set when the input cannot be
    /// read.
    /// </summary>
    override protected void SolveInstance(IGH_DataAccess DA)
    {
      GarlaViaParterre wpParterre = null;
      wpParterre = null;

      if (!GetDataLaObject(DA, 0, ref wpParterre))
      {
        return;
      }

      SetDataCurve(DA, 0, wpParterre.PathCurve());
      SetDataOption(DA, 1, wpParterre.Option());
    }
    override protected Bitmap Icon
    {
      get { return Module1.GetResourceBitmap("GarlaViaParterreComponents"); }
    }
  }
}
