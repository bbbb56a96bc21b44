/*
 * Takes a row option set apart into its list of blocks and six layout values: unit count,
 * separation, alignment, offset, distribution and element combining. Outputs 0 to 6 follow
 * registration order. The block list gets its own handling for the null and single-entry cases.
 */
using Quavevia.Grasshopper;
using Lands.Grasshopper.Parameters;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Lands.Grasshopper.Types;
using Rhino;
using Rhino.Geometry;
using System;
using System.Collections.Generic;
using System.Drawing;
using Quavevia.Grasshopper.Types;

namespace Lands.Grasshopper.Components
{
    public class GarlaViaRowOptionComponents : GarlaViaComponent
    {
        public GarlaViaRowOptionComponents() : base("GarlaViaRowOptionComponents", "GarlaViaRowOptionComponents", "GarlaViaRowOptionComponents", "Lands.Grasshopper", "GarlaViaRowOption")
        {
        }

        protected override void RegisterInputParamsBasic(GH_InputParamManager pManager)
        {
            pManager.AddParameter(new GarlaViaRowOptionParam(), "GarlaViaRowOption", "GarlaViaRowOption", "GarlaViaRowOption", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            // Blocks leave through a list-access port, so a whole set can pass at once.
            pManager.AddParameter(new TB_BlockParam(), "blocks", "blocks", "blocks", GH_ParamAccess.list);
            pManager.AddIntegerParameter("numUnits", "numUnits", "numUnits", GH_ParamAccess.item);
            pManager.AddNumberParameter("separation", "separation", "separation", GH_ParamAccess.item);
            pManager.AddIntegerParameter("alignment", "alignment", "alignment", GH_ParamAccess.item);
            pManager.AddNumberParameter("offset", "offset", "offset", GH_ParamAccess.item);
            pManager.AddIntegerParameter("distribution", "distribution", "distribution", GH_ParamAccess.item);
            pManager.AddIntegerParameter("combineElements", "combineElements", "combineElements", GH_ParamAccess.item);
        }

        public override Guid ComponentGuid
        {
            get { return new Guid("{62273fd2-79e1-427f-852c-d989ad1d4f62}"); }
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            GarlaViaRowOption option = null;
            List<TB_Block> blocks = null;
            // With no option, the method returns before any output is set.
            if (!GetDataOption(DA, 0, ref option)) return;
            blocks = option.blocks();
            // A null block list leaves output 0 empty, while the six scalars below are still
            // written.
            if(blocks!=null)
            {
            // One block goes out as a single item. Two or more blocks, or none, go through
            // SetDataList as a list.
            if (blocks.Count == 1)
            {
                    DA.SetData(0, blocks[0]);
                }
                else
                {
                    // An empty list also lands here and gives an empty output instead of being
                    // skipped.
                    DA.SetDataList(0, blocks);
                }
            }
            SetDataInteger(DA, 1, option.numUnits());
            SetDataNumber(DA, 2, option.separation());
            SetDataInteger(DA, 3, option.alignment());
            SetDataNumber(DA, 4, option.offset());
            SetDataInteger(DA, 5, option.distribution());
            SetDataInteger(DA, 6, option.combineElements());
        }
        protected override Bitmap Icon
        {
            get { return Module1.GetResourceBitmap("GarlaViaRowOptionsComponents"); }

        }
    }
}
