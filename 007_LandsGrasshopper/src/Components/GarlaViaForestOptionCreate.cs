/*
 * Builds a forest option from an optional list of plant options and eight required settings, and
 * sets it on one GarlaViaForestOptionParam output. The inputs come in the order that
 * GarlaViaForestOptionComponents gives its outputs. Each setting is read into a local through a
 * pointer to that local, which is why SolveInstance is declared unsafe. All required reads are
 * folded into one flag, and the option is constructed only if every one of them succeeded.
 */
using Lands.Grasshopper.Types;
using Lands.Grasshopper.Parameters;
using System.Collections.Generic;
using System;
using System.Drawing;
using Grasshopper.Kernel;
using Quavevia;
using Quavevia.Grasshopper;

namespace Lands.Grasshopper.Components
{
  public class GarlaViaForestOptionCreate : GarlaViaComponent
  {
    public GarlaViaForestOptionCreate() : base("GarlaViaForestOptionCreate", "GarlaViaForestOptionCreate", "GarlaViaForestOptionCreate", "Lands.Grasshopper", "GarlaViaForestOption")
    {
    }

    protected override void RegisterInputParamsBasic(GH_InputParamManager pManager)
    {
      pManager.AddParameter(new GarlaViaPlantOptionParam(), "plantOption", "plantOption", "plantOption", GH_ParamAccess.list);
      // Only the plant option list is marked optional, so a forest option can be built with no
      // plant options connected.
      pManager[pManager.ParamCount - 1].Optional = true;
      pManager.AddIntegerParameter("distributionMethod", "distributionMethod", "distributionMethod", GH_ParamAccess.item);
      pManager.AddIntegerParameter("numUnits", "numUnits", "numUnits", GH_ParamAccess.item);
      pManager.AddNumberParameter("separation", "separation", "separation", GH_ParamAccess.item);
      pManager.AddNumberParameter("arraySizeA", "arraySizeA", "arraySizeA", GH_ParamAccess.item);
      pManager.AddNumberParameter("arraySizeB", "arraySizeB", "arraySizeB", GH_ParamAccess.item);
      pManager.AddIntegerParameter("arraySpacing", "arraySpacing", "arraySpacing", GH_ParamAccess.item);
      pManager.AddNumberParameter("arrayRotation", "arrayRotation", "arrayRotation", GH_ParamAccess.item);
      pManager.AddNumberParameter("arrayVariation", "arrayVariation", "arrayVariation", GH_ParamAccess.item);
    }

    protected override void RegisterOutputParams(GH_OutputParamManager pManager)
    {
      pManager.AddParameter(new GarlaViaForestOptionParam(), "GarlaViaForestOption", "GarlaViaForestOption", "GarlaViaForestOption", GH_ParamAccess.item);
    }

    protected override unsafe void SolveInstance(IGH_DataAccess DA)
    {
      // Inputs follow the outputs of the twin component; the option is made only when every required one was read.
      bool read = true;
      List<GarlaViaPlantOption> plantOption = null;
      // This read's result is not folded into read, so a missing plant list never stops
      // construction. The option then gets whatever plantOption holds after the call.
      GetDataOptionList(DA, 0, ref plantOption);
      int distributionMethod = 0;
      // The bounds int.MinValue and int.MaxValue span the whole int range. Using &= instead of &&
      // keeps every later read running even after one fails, so all eight inputs are visited on
      // each solve.
      read &= GetDataInteger(DA, 1, int.MinValue, int.MaxValue, &distributionMethod);
      int numUnits = 0;
      read &= GetDataInteger(DA, 2, int.MinValue, int.MaxValue, &numUnits);
      double separation = 0;
      read &= GetDataNumber(DA, 3, &separation);
      double arraySizeA = 0;
      read &= GetDataNumber(DA, 4, &arraySizeA);
      double arraySizeB = 0;
      read &= GetDataNumber(DA, 5, &arraySizeB);
      int arraySpacing = 0;
      read &= GetDataInteger(DA, 6, int.MinValue, int.MaxValue, &arraySpacing);
      double arrayRotation = 0;
      read &= GetDataNumber(DA, 7, &arrayRotation);
      double arrayVariation = 0;
      read &= GetDataNumber(DA, 8, &arrayVariation);
      if (!read) return;
      DA.SetData(0, new GarlaViaForestOption(plantOption, distributionMethod, numUnits, separation, arraySizeA, arraySizeB, arraySpacing, arrayRotation, arrayVariation));
    }

    public override Guid ComponentGuid
    {
      get { return new Guid("{993EA5DB-0735-428A-B70A-0AF368A519FD}"); }
    }

    override protected Bitmap Icon
    {
      get { return Module1.GetResourceBitmap("GarlaViaForestOption"); }
    }
  }
}
