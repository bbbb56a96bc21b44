/*
 * Takes a pipe option set apart into section, pressure, material and description, the reverse of
 * the pipe option create component. Each solve reads one option and writes its four values to
 * outputs 0 to 3, in the order the ports are registered.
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
    public class GarlaViaPipeOptionComponents : GarlaViaComponent
    {
        public GarlaViaPipeOptionComponents() : base("GarlaViaPipeOptionComponents", "GarlaViaPipeOptionComponents", "GarlaViaPipeOptionComponents", "Lands.Grasshopper", "GarlaViaPipeOption")
        {
        }

        protected override void RegisterInputParamsBasic(GH_InputParamManager pManager)
        {
            pManager.AddParameter(new GarlaViaPipeOptionParam(), "GarlaViaPipeOption", "GarlaViaPipeOption", "GarlaViaPipeOption", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            // The two number ports come first and the two text ports after them, and SolveInstance
            // relies on this order when it writes by index.
            pManager.AddNumberParameter("section", "section", "section", GH_ParamAccess.item);
            pManager.AddNumberParameter("pressure", "pressure", "pressure", GH_ParamAccess.item);
            pManager.AddTextParameter("material", "material", "material", GH_ParamAccess.item);
            pManager.AddTextParameter("description", "description", "description", GH_ParamAccess.item);
        }

        public override Guid ComponentGuid
        {
            get { return new Guid("{F53BE09F-A1E9-49D9-BD41-A980DAA8864F}"); }
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            GarlaViaPipeOption option = null;
            // Without an option all four outputs are left unset for that item.
            if (!GetDataOption(DA, 0, ref option)) return;

            SetDataNumber(DA, 0, option.section());
            SetDataNumber(DA, 1, option.pressure());
            // Material and description go to text ports, so the strings the option returns are
            // passed on as they are.
            SetDataString(DA, 2, option.material());
            SetDataString(DA, 3, option.description());
        }


        protected override Bitmap Icon
        {
            get { return Module1.GetResourceBitmap("GarlaViaPipeOptionsComponents"); }
        }
    }
}
