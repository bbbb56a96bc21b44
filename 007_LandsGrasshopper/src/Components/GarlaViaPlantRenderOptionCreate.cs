/*
 * Builds a plant render option set from two integers, season and foliage density, and sends it to
 * the single output. Each integer is read through a pointer into a local, and both results are
 * folded into one flag. The option is built only when both reads succeeded.
 */
using Lands.Grasshopper.Parameters;
using System;

using System.Drawing;
using Grasshopper.Kernel;
using Rhino.Geometry;
using Grasshopper.GUI.Canvas;
using Grasshopper;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Rhino;
using Lands.Grasshopper.Types;
using Quavevia.Grasshopper;

namespace Lands.Grasshopper.Components
{
    /// <summary>
    /// Component that builds a plant render option set.
    /// </summary>
    public class GarlaViaPlantRenderOptionCreate : GarlaViaComponent
    {
        public GarlaViaPlantRenderOptionCreate() : base("GarlaViaPlantRenderOptionCreate", "GarlaViaPlantRenderOptionCreate", "GarlaViaPlantRenderOptionCreate", "Lands.Grasshopper", "GarlaViaPlantRenderOption")
        {
        }

        protected override void RegisterInputParamsBasic(GH_InputParamManager pManager)
        {
            pManager.AddIntegerParameter("season", "season", "season", GH_ParamAccess.item);
            pManager.AddIntegerParameter("foliageDensity", "foliageDensity", "foliageDensity", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddParameter(new GarlaViaPlantRenderOptionParam(), "GarlaViaPlantRenderOption", "GarlaViaPlantRenderOption", "GarlaViaPlantRenderOption", GH_ParamAccess.item);
        }

        /// <summary>
        /// Unsafe is needed because the integer reader takes the addresses of the two stack locals.
        /// </summary>
        protected override unsafe void SolveInstance(IGH_DataAccess DA)
        {
            // Inputs follow the outputs of the twin component; the option is made only when every required one was read.
            bool read = true;
            int season = 0;
            // The bounds int.MinValue and int.MaxValue accept any integer, so a season such as -5
            // or 400 is passed on unchanged.
            read &= GetDataInteger(DA, 0, int.MinValue, int.MaxValue, &season);
            int foliageDensity = 0;
            // The &= still evaluates this read when the season read failed, so both inputs are
            // visited on every solve.
            read &= GetDataInteger(DA, 1, int.MinValue, int.MaxValue, &foliageDensity);
            if (!read) return;
            DA.SetData(0, new GarlaViaPlantRenderOption(season, foliageDensity));
        }

        public override Guid ComponentGuid
        {
            get { return new Guid("{824B0FC8-E4EE-4A13-9AD9-55D5644B6518}"); }
        }


        protected override Bitmap Icon
        {
            get { return Module1.GetResourceBitmap("GarlaViaPlantRenderOption"); }
        }
    }
}
