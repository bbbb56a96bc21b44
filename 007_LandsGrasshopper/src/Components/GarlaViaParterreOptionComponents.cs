/*
 * Reads a parterre option at its single input and has no outputs, because RegisterOutputParams
 * registers none.
 */
using Lands.Grasshopper.Parameters;
using System;
using System.Drawing;
using Grasshopper.Kernel;
using Quavevia;
using Lands.Grasshopper.Types;

namespace Lands.Grasshopper.Components
{
  public class GarlaViaParterreOptionComponents : GarlaViaComponent
  {
    public GarlaViaParterreOptionComponents() : base("GarlaViaParterreOptionComponents", "GarlaViaParterreOptionComponents", "GarlaViaParterreOptionComponents", "Lands.Grasshopper", "GarlaViaParterreOption")
    {
    }

    protected override void RegisterInputParamsBasic(GH_InputParamManager pManager)
    {
      // The input type matches the output of GarlaViaParterreOptionCreate and the Option output of
      // GarlaViaParterreComponents.
      pManager.AddParameter(new GarlaViaParterreOptionParam(), "GarlaViaParterreOption", "GarlaViaParterreOption", "GarlaViaParterreOption", GH_ParamAccess.item);
    }

    protected override void RegisterOutputParams(GH_OutputParamManager pManager)
    {
    }

    protected override void SolveInstance(IGH_DataAccess DA)
    {
      GarlaViaParterreOption option = null;
      // Whatever GetDataOption returns, SolveInstance ends here; with no outputs registered there
      // is nothing to set.
      GetDataOption(DA, 0, ref option);
    }

    public override Guid ComponentGuid
    {
      get { return new Guid("{0AF28232-98A3-4E5C-9AD1-BA8606A5AC4B}"); }
    }
    override protected Bitmap Icon
    {
      get { return Module1.GetResourceBitmap("GarlaViaParterreOptionComponents"); }
    }
  }
}
