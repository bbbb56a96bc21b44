/*
 * Takes a plant row option set apart into its list of plant options and six layout values: unit
 * count, separation, alignment, offset, distribution and element combining. Outputs 0 to 6 follow
 * the registration order. The plant option list gets its own handling for the null and
 * single-entry cases.
 */
using Lands.Grasshopper.Parameters;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Lands.Grasshopper.Types;
using Rhino;
using Rhino.Geometry;
using System;
using System.Drawing;
using Quavevia.Grasshopper.Types;

namespace Lands.Grasshopper.Components
{
    public class GarlaViaPlantRowOptionComponents : GarlaViaComponent
    {
        public GarlaViaPlantRowOptionComponents() : base("GarlaViaPlantRowOptionComponents", "GarlaViaPlantRowOptionComponents", "GarlaViaPlantRowOptionComponents", "Lands.Grasshopper", "GarlaViaPlantRowOption")
        {
        }

        protected override void RegisterInputParamsBasic(GH_InputParamManager pManager)
        {
            pManager.AddParameter(new GarlaViaPlantRowOptionParam(), "GarlaViaPlantRowOption", "GarlaViaPlantRowOption", "GarlaViaPlantRowOption", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            // List access on this output lets a whole set of plant options leave at once.
            pManager.AddParameter(new GarlaViaPlantOptionParam(), "plantOption", "plantOption", "plantOption", GH_ParamAccess.list);
            pManager.AddIntegerParameter("numUnits", "numUnits", "numUnits", GH_ParamAccess.item);
            pManager.AddNumberParameter("separation", "separation", "separation", GH_ParamAccess.item);
            pManager.AddIntegerParameter("alignment", "alignment", "alignment", GH_ParamAccess.item);
            pManager.AddNumberParameter("offset", "offset", "offset", GH_ParamAccess.item);
            pManager.AddIntegerParameter("distribution", "distribution", "distribution", GH_ParamAccess.item);
            pManager.AddIntegerParameter("combineElems", "combineElems", "combineElems", GH_ParamAccess.item);
        }

        public override Guid ComponentGuid
        {
            get { return new Guid("{2A8E0DD1-7056-4B8E-9C04-C2FD618D048A}"); }
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            GarlaViaPlantRowOption option = null;
            // With no option, the method returns before any output, including the list, is set.
            if (!GetDataOption(DA, 0, ref option)) return;            

            // When the option holds no list at all, output 0 is skipped and stays empty, while the
            // six scalar outputs are still written.
            if(option.plantOption()!=null)
            {
                // A list of exactly one entry is sent as one item. A list of three, for example,
                // goes through SetDataList below as three items.
                if (option.plantOption().Count == 1)
                {
                    DA.SetData(0, option.plantOption()[0]);
                }
                else
                {
                    // An empty list also lands here and gives an empty output instead of being
                    // skipped.
                    DA.SetDataList(0, option.plantOption());
                }
            }
            SetDataInteger(DA, 1, option.numUnits());
            SetDataNumber(DA, 2, option.separation());
            SetDataInteger(DA, 3, option.alignment());
            SetDataNumber(DA, 4, option.offset());
            SetDataInteger(DA, 5, option.distribution());
            SetDataInteger(DA, 6, option.combineElems());
        }
        protected override Bitmap Icon
        {
            get { return Module1.GetResourceBitmap("GarlaViaPlantRowOptionComponents"); }
        }
    }
}
