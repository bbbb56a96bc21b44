/*
 * Two paired Grasshopper components for GarlaViaShrubOption: GarlaViaShrubOptionComponents takes
 * an option apart into its seven values, and GarlaViaShrubOptionCreate builds one from the same
 * seven values. The create component's input indices 0 to 6 match the other's output indices 0 to
 * 6, and both match the argument order of the GarlaViaShrubOption constructor, so a value that is
 * added or moved must change in all three places. On creation the plant, forest and hatch options
 * may be left unconnected, while the integers and numbers are required.
 */
using Quavevia.Grasshopper.Types;
using Quavevia.Grasshopper;
using Lands.Grasshopper.Parameters;
using System;
using System.Reflection;

using Grasshopper.Kernel;

using Lands.Grasshopper.Types;

namespace Lands.Grasshopper.Components
{
    /// <summary>
    /// Splits a shrub option by reading it at input 0 and writing each accessor's result to the
    /// output with the matching index.
    /// </summary>
    public class GarlaViaShrubOptionComponents : GarlaViaComponent
    {
        public GarlaViaShrubOptionComponents() : base("GarlaViaShrubOptionComponents", "GarlaViaShrubOptionComponents", "GarlaViaShrubOptionComponents", "Lands.Grasshopper", "GarlaViaShrubOption")
        {
        }

        protected override void RegisterInputParamsBasic(GH_InputParamManager pManager)
        {
            pManager.AddParameter(new GarlaViaShrubOptionParam(), "GarlaViaShrubOption", "GarlaViaShrubOption", "GarlaViaShrubOption", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddParameter(new GarlaViaPlantOptionParam(), "plantOption", "plantOption", "plantOption", GH_ParamAccess.item);
            pManager.AddIntegerParameter("distributionMethod", "distributionMethod", "distributionMethod", GH_ParamAccess.item);
            pManager.AddNumberParameter("linealDensity", "linealDensity", "linealDensity", GH_ParamAccess.item);
            pManager.AddNumberParameter("density", "density", "density", GH_ParamAccess.item);
            pManager.AddParameter(new GarlaViaForestOptionParam(), "forestOption", "forestOption", "forestOption", GH_ParamAccess.item);
            pManager.AddParameter(new TB_HatchOptionParam(), "hatchOption", "hatchOption", "hatchOption", GH_ParamAccess.item);
            pManager.AddIntegerParameter("patternGradient", "patternGradient", "patternGradient", GH_ParamAccess.item);
        }

        public override System.Guid ComponentGuid { get { return new Guid("E47641D0-E64B-4437-83AE-8268522A6E2E"); } }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            // A failed read of input 0 ends the solve before any output is set.
            GarlaViaShrubOption lShrubOption = null; if (!GetDataOption<GarlaViaShrubOption>(DA, 0, ref lShrubOption)) return;

            // The three option values are passed to DA.SetData as they are, while the integers and
            // numbers go through the SetDataInteger and SetDataNumber helpers.
            DA.SetData(0, lShrubOption.plantOption());
            SetDataInteger(DA, 1, lShrubOption.distributionMethod());
            SetDataNumber(DA, 2, lShrubOption.linealDensity());
            SetDataNumber(DA, 3, lShrubOption.density());
            DA.SetData(4, lShrubOption.forestOption());
            DA.SetData(5, lShrubOption.hatchOption());
            SetDataInteger(DA, 6, lShrubOption.patternGradient());
        }

        protected override System.Drawing.Bitmap Icon { get { return Lands.Grasshopper.Module1.GetResourceBitmap(MethodInfo.GetCurrentMethod().DeclaringType.Name); } }
    }

    public class GarlaViaShrubOptionCreate : GarlaViaComponent
    {
        public GarlaViaShrubOptionCreate() : base("GarlaViaShrubOptionCreate", "GarlaViaShrubOptionCreate", "GarlaViaShrubOptionCreate", "Lands.Grasshopper", "GarlaViaShrubOption")
        {
        }

        protected override void RegisterInputParamsBasic(GH_InputParamManager pManager)
        {
            pManager.AddParameter(new GarlaViaPlantOptionParam(), "plantOption", "plantOption", "plantOption", GH_ParamAccess.item);
            // Marks the parameter added just above as optional; ParamCount - 1 is the index of the
            // last one registered, here 0, and indices 4 and 5 are made optional the same way
            // below.
            pManager[pManager.ParamCount - 1].Optional = true;
            pManager.AddIntegerParameter("distributionMethod", "distributionMethod", "distributionMethod", GH_ParamAccess.item);
            pManager.AddNumberParameter("linealDensity", "linealDensity", "linealDensity", GH_ParamAccess.item);
            pManager.AddNumberParameter("density", "density", "density", GH_ParamAccess.item);
            pManager.AddParameter(new GarlaViaForestOptionParam(), "forestOption", "forestOption", "forestOption", GH_ParamAccess.item);
            pManager[pManager.ParamCount - 1].Optional = true;
            pManager.AddParameter(new TB_HatchOptionParam(), "hatchOption", "hatchOption", "hatchOption", GH_ParamAccess.item);
            pManager[pManager.ParamCount - 1].Optional = true;
            pManager.AddIntegerParameter("patternGradient", "patternGradient", "patternGradient", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddParameter(new GarlaViaShrubOptionParam(), "GarlaViaShrubOption", "GarlaViaShrubOption", "GarlaViaShrubOption", GH_ParamAccess.item);
        }

        /// <summary>
        /// Declared unsafe because the integer and number getters receive the addresses of local
        /// variables, such as &amp;distributionMethod, and write the read value through them.
        /// </summary>
        protected override unsafe void SolveInstance(IGH_DataAccess DA)
        {
            // Inputs follow the outputs of the twin component; the option is made only when every required one was read.
            bool read = true;
            GarlaViaPlantOption plantOption = null;
            // The optional getter's result is ignored, so an unconnected plant option does not
            // stop the build; plantOption starts as null, and the same holds for indices 4 and 5.
            GetDataOptionOpt(DA, 0, ref plantOption);
            int distributionMethod = 0;
            // The &= does not short-circuit, so every later required getter still runs after one
            // fails; int.MinValue and int.MaxValue are passed as the two limits, spanning the
            // whole int range.
            read &= GetDataInteger(DA, 1, int.MinValue, int.MaxValue, &distributionMethod);
            double linealDensity = 0;
            read &= GetDataNumber(DA, 2, &linealDensity);
            double density = 0;
            read &= GetDataNumber(DA, 3, &density);
            GarlaViaForestOption forestOption = null;
            GetDataOptionOpt(DA, 4, ref forestOption);
            TB_HatchOption hatchOption = null;
            GetDataOptionOpt(DA, 5, ref hatchOption);
            int patternGradient = 0;
            read &= GetDataInteger(DA, 6, int.MinValue, int.MaxValue, &patternGradient);
            // For example, if only density at index 3 was missing, read is false here and output 0
            // stays empty.
            if (!read) return;
            DA.SetData(0, new GarlaViaShrubOption(plantOption, distributionMethod, linealDensity, density, forestOption, hatchOption, patternGradient));
        }

        /// <summary>
        /// Grasshopper identifies this component in saved definitions by this Guid, so it must not
        /// change.
        /// </summary>
        public override System.Guid ComponentGuid { get { return new Guid("3477E271-E14B-46C8-8382-A5670A13573F"); } }
        protected override System.Drawing.Bitmap Icon { get { return Lands.Grasshopper.Module1.GetResourceBitmap(MethodInfo.GetCurrentMethod().DeclaringType.Name); } }
    }
}
