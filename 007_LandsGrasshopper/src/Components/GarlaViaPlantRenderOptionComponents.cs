/*
 * Takes a plant render option set apart into its season and foliage density integers, the reverse
 * of the render option create component. One option is read per solve, and the two values go to
 * outputs 0 and 1.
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
    public class GarlaViaPlantRenderOptionComponents : GarlaViaComponent
    {
        public GarlaViaPlantRenderOptionComponents() : base("GarlaViaPlantRenderOptionComponents", "GarlaViaPlantRenderOptionComponents", "GarlaViaPlantRenderOptionComponents", "Lands.Grasshopper", "GarlaViaPlantRenderOption")
        {
        }

        protected override void RegisterInputParamsBasic(GH_InputParamManager pManager)
        {
            pManager.AddParameter(new GarlaViaPlantRenderOptionParam(), "GarlaViaPlantRenderOption", "GarlaViaPlantRenderOption", "GarlaViaPlantRenderOption", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            // Both are integer ports, and the registration order fixes the indices used in
            // SolveInstance.
            pManager.AddIntegerParameter("season", "season", "season", GH_ParamAccess.item);
            pManager.AddIntegerParameter("foliageDensity", "foliageDensity", "foliageDensity", GH_ParamAccess.item);
        }

        public override Guid ComponentGuid
        {
            // Saved definitions locate this component by this value.
            get { return new Guid("{46279EE8-DCCA-417A-AD04-8B346089CB7E}"); }
        }
        
        protected override void SolveInstance(IGH_DataAccess DA)
        {
            GarlaViaPlantRenderOption option = null;
            // With no option, neither output is set for that item.
            if (!GetDataOption(DA, 0, ref option)) return;

            // The values pass straight through, and no range is checked here.
            SetDataInteger(DA, 0, option.season());
            SetDataInteger(DA, 1, option.foliageDensity());
        }
        protected override Bitmap Icon
        {
            get { return Module1.GetResourceBitmap("GarlaViaPlantRenderOptionComponents"); }

        }
    }
}
