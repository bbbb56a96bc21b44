/*
 * Produces a parterre option with no inputs: each solve builds one with the parameterless
 * GarlaViaParterreOption constructor and sets it on the single output.
 */
using Lands.Grasshopper.Types;
using Lands.Grasshopper.Parameters;
using System;
using System.Drawing;
using Grasshopper.Kernel;
using Quavevia;
using Quavevia.Grasshopper;

namespace Lands.Grasshopper.Components
{
  public class GarlaViaParterreOptionCreate : GarlaViaComponent
  {
    public GarlaViaParterreOptionCreate() : base("GarlaViaParterreOptionCreate", "GarlaViaParterreOptionCreate", "GarlaViaParterreOptionCreate", "Lands.Grasshopper", "GarlaViaParterreOption")
    {
    }

    protected override void RegisterInputParamsBasic(GH_InputParamManager pManager)
    {
    }

    protected override void RegisterOutputParams(GH_OutputParamManager pManager)
    {
      pManager.AddParameter(new GarlaViaParterreOptionParam(), "GarlaViaParterreOption", "GarlaViaParterreOption", "GarlaViaParterreOption", GH_ParamAccess.item);
    }

    protected override void SolveInstance(IGH_DataAccess DA)
    {
      // With no inputs to read there is no failure path, so output 0 is set on every solve, and
      // each solve hands out a new instance.
      DA.SetData(0, new GarlaViaParterreOption());
    }

    public override Guid ComponentGuid
    {
      get { return new Guid("{84088339-799C-4381-89E5-E9EBD5CFCEB5}"); }
    }

    override protected Bitmap Icon
    {
      get { return Module1.GetResourceBitmap("GarlaViaParterreOption"); }
    }
  }
}
