/*
 * Builds a pipe option set from two numbers and two strings and sends it to the single output.
 * Each input is read by index into a local, numbers through pointers and strings by ref. Every
 * read result is folded into one flag before the option is built.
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
    /// Component that builds a pipe option set.
    /// </summary>
    public class GarlaViaPipeOptionCreate : GarlaViaComponent
    {
        public GarlaViaPipeOptionCreate() : base("GarlaViaPipeOptionCreate", "GarlaViaPipeOptionCreate", "GarlaViaPipeOptionCreate", "Lands.Grasshopper", "GarlaViaPipeOption")
        {
        }

        protected override void RegisterInputParamsBasic(GH_InputParamManager pManager)
        {
            pManager.AddNumberParameter("section", "section", "section", GH_ParamAccess.item);
            pManager.AddNumberParameter("pressure", "pressure", "pressure", GH_ParamAccess.item);
            // Material and description are registered after the numbers, which gives them indices
            // 2 and 3 in SolveInstance.
            pManager.AddTextParameter("material", "material", "material", GH_ParamAccess.item);
            pManager.AddTextParameter("description", "description", "description", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddParameter(new GarlaViaPipeOptionParam(), "GarlaViaPipeOption", "GarlaViaPipeOption", "GarlaViaPipeOption", GH_ParamAccess.item);
        }

        /// <summary>
        /// Unsafe is required for the &amp;section and &amp;pressure pointer arguments to the
        /// number reader.
        /// </summary>
        protected override unsafe void SolveInstance(IGH_DataAccess DA)
        {
            // Inputs follow the outputs of the twin component; the option is made only when every required one was read.
            bool read = true;
            double section = 0;
            // Each &= still runs its read when an earlier one failed, so all four inputs are
            // visited on every solve.
            read &= GetDataNumber(DA, 0, &section);
            double pressure = 0;
            read &= GetDataNumber(DA, 1, &pressure);
            string material = null;
            // Strings start as null. If a read fails, the flag turns false and the option is not
            // built, whatever the string then holds.
            read &= GetDataString(DA, 2, ref material);
            string description = null;
            read &= GetDataString(DA, 3, ref description);
            if (!read) return;
            DA.SetData(0, new GarlaViaPipeOption(section, pressure, material, description));
        }

        public override Guid ComponentGuid
        {
            get { return new Guid("{1BA31F4E-5CEE-48B4-A273-47A3EEB85655}"); }
        }


        protected override Bitmap Icon
        {
            get { return Module1.GetResourceBitmap("GarlaViaPipeOptions"); }
        }
    }
}
