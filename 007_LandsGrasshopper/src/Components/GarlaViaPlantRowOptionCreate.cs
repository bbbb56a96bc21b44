/*
 * Builds a plant row option set from an optional list of plant options and six layout values, and
 * sends it to the single output. The list is read first without affecting the success flag. Each
 * scalar is then read through a pointer into a local and folded into one flag that decides whether
 * the option is built.
 */
using Lands.Grasshopper.Parameters;
using System.Collections.Generic;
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
    /// Component that builds a plant row option set.
    /// </summary>
    public class GarlaViaPlantRowOptionCreate : GarlaViaComponent
    {
        public GarlaViaPlantRowOptionCreate() : base("GarlaViaPlantRowOptionCreate", "GarlaViaPlantRowOptionCreate", "GarlaViaPlantRowOptionCreate", "Lands.Grasshopper", "GarlaViaPlantRowOption")
        {
        }

        protected override void RegisterInputParamsBasic(GH_InputParamManager pManager)
        {
            pManager.AddParameter(new GarlaViaPlantOptionParam(), "plantOption", "plantOption", "plantOption", GH_ParamAccess.list);
            // ParamCount - 1 indexes the parameter just added, so only the plant option list is
            // marked optional and the six scalars stay required.
            pManager[pManager.ParamCount - 1].Optional = true;
            pManager.AddIntegerParameter("numUnits", "numUnits", "numUnits", GH_ParamAccess.item);
            pManager.AddNumberParameter("separation", "separation", "separation", GH_ParamAccess.item);
            pManager.AddIntegerParameter("alignment", "alignment", "alignment", GH_ParamAccess.item);
            pManager.AddNumberParameter("offset", "offset", "offset", GH_ParamAccess.item);
            pManager.AddIntegerParameter("distribution", "distribution", "distribution", GH_ParamAccess.item);
            pManager.AddIntegerParameter("combineElems", "combineElems", "combineElems", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddParameter(new GarlaViaPlantRowOptionParam(), "GarlaViaPlantRowOption", "GarlaViaPlantRowOption", "GarlaViaPlantRowOption", GH_ParamAccess.item);
        }

        /// <summary>
        /// Unsafe because the integer and number readers take the addresses of stack locals.
        /// </summary>
        protected override unsafe void SolveInstance(IGH_DataAccess DA)
        {
            // Inputs follow the outputs of the twin component; the option is made only when every required one was read.
            bool read = true;
            List<GarlaViaPlantOption> plantOption = null;
            // The result of this read is not folded into read, so a missing plant option list
            // never stops construction. The list passed on is whatever the helper leaves in it,
            // starting from null.
            GetDataOptionList(DA, 0, ref plantOption);
            int numUnits = 0;
            // Integer bounds from int.MinValue to int.MaxValue let any value through, so a
            // numUnits of 0 or -3 is accepted here.
            read &= GetDataInteger(DA, 1, int.MinValue, int.MaxValue, &numUnits);
            double separation = 0;
            // Each &= evaluates its read even after an earlier failure, so all six scalars are
            // visited.
            read &= GetDataNumber(DA, 2, &separation);
            int alignment = 0;
            read &= GetDataInteger(DA, 3, int.MinValue, int.MaxValue, &alignment);
            double offset = 0;
            read &= GetDataNumber(DA, 4, &offset);
            int distribution = 0;
            read &= GetDataInteger(DA, 5, int.MinValue, int.MaxValue, &distribution);
            int combineElems = 0;
            read &= GetDataInteger(DA, 6, int.MinValue, int.MaxValue, &combineElems);
            if (!read) return;
            DA.SetData(0, new GarlaViaPlantRowOption(plantOption, numUnits, separation, alignment, offset, distribution, combineElems));
        }

        public override Guid ComponentGuid
        {
            get { return new Guid("{0F2FB2F6-A67E-4D34-B00F-C495501D8FC5}"); }
        }
        protected override Bitmap Icon
        {
            get { return Module1.GetResourceBitmap("GarlaViaPlantRowOption"); }
        }
    }
}
