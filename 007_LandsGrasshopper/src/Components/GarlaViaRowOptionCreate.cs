/*
 * Builds a row option set from an optional list of blocks and six layout values, and sends it to
 * the single output. Blocks are read straight from the data access object into a fresh list. Each
 * scalar is then read through a pointer into a local and folded into one flag that decides whether
 * the option is built.
 */
using Quavevia.Grasshopper.Types;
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
    /// Component that builds a row option set.
    /// </summary>
    public class GarlaViaRowOptionCreate : GarlaViaComponent
    {
        public GarlaViaRowOptionCreate() : base("GarlaViaRowOptionCreate", "GarlaViaRowOptionCreate", "GarlaViaRowOptionCreate", "Lands.Grasshopper", "GarlaViaRowOption")
        {
        }

        protected override void RegisterInputParamsBasic(GH_InputParamManager pManager)
        {
            pManager.AddParameter(new TB_BlockParam(), "blocks", "blocks", "blocks", GH_ParamAccess.list);
            // ParamCount - 1 is the index of the block parameter just added, so only that
            // parameter is optional and the six scalars remain required.
            pManager[pManager.ParamCount - 1].Optional = true;
            pManager.AddIntegerParameter("numUnits", "numUnits", "numUnits", GH_ParamAccess.item);
            pManager.AddNumberParameter("separation", "separation", "separation", GH_ParamAccess.item);
            pManager.AddIntegerParameter("alignment", "alignment", "alignment", GH_ParamAccess.item);
            pManager.AddNumberParameter("offset", "offset", "offset", GH_ParamAccess.item);
            pManager.AddIntegerParameter("distribution", "distribution", "distribution", GH_ParamAccess.item);
            pManager.AddIntegerParameter("combineElements", "combineElements", "combineElements", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddParameter(new GarlaViaRowOptionParam(), "GarlaViaRowOption", "GarlaViaRowOption", "GarlaViaRowOption", GH_ParamAccess.item);
        }

        /// <summary>
        /// Unsafe because the scalar readers take the addresses of stack locals.
        /// </summary>
        protected override unsafe void SolveInstance(IGH_DataAccess DA)
        {
            // Inputs follow the outputs of the twin component; the option is made only when every required one was read.
            bool read = true;
            // The list starts empty instead of null, so when no blocks are connected the option
            // still receives a list, with zero entries.
            List<TB_Block> blocks = new List<TB_Block>();
            // The return value is ignored, so missing or unreadable blocks never stop
            // construction.
            DA.GetDataList(0, blocks);
            int numUnits = 0;
            // Bounds from int.MinValue to int.MaxValue admit any integer, so a numUnits of 0 or -2
            // is accepted here.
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
            int combineElements = 0;
            read &= GetDataInteger(DA, 6, int.MinValue, int.MaxValue, &combineElements);
            if (!read) return;
            DA.SetData(0, new GarlaViaRowOption(blocks, numUnits, separation, alignment, offset, distribution, combineElements));
        }

        public override Guid ComponentGuid
        {
            get { return new Guid("{948c5ea8-6fad-4fd6-9ebe-95d48cfaef9f}"); }
        }

        protected override Bitmap Icon
        {
            get { return Module1.GetResourceBitmap("GarlaViaRowOptions"); }

        }


    }
}
