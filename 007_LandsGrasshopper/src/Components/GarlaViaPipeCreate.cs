/*
 * Builds a pipe object from a list of points and sprinklers plus a pipe option set, and outputs it
 * for baking through the bake base class. The first input has list access, so SolveInstance
 * receives every item of a branch at once and makes one pipe from them.
 */
using System.Collections.Generic;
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
    /// Component that creates a pipe; its baking comes from the bake base class.
    /// </summary>
    public class GarlaViaPipeCreate : GarlaViaBakeComponent
    {
        public GarlaViaPipeCreate() : base("GarlaViaPipeCreate", "GarlaViaPipeCreate", "GarlaViaPipeCreate", "Lands.Grasshopper", "GarlaViaPipe")
        {
        }

        protected override void RegisterInputParamsBasic(GH_InputParamManager pManager)
        {
            // The port is generic, so any item type can feed the list, and the pipe constructor
            // receives the items as raw IGH_Goo values.
            pManager.AddGenericParameter("PointsAndSprinklers", "PointsAndSprinklers", "PointsAndSprinklers", GH_ParamAccess.list);
            pManager.AddParameter(new GarlaViaPipeOptionParam(), "Option", "Option", "Option", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddParameter(new GarlaViaPipeParam(), "GarlaViaPipe", "GarlaViaPipe", "GarlaViaPipe", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            // Inputs follow the outputs of the twin component; the object is made only when every one was read.
            List<IGH_Goo> pointsAndSprinklers = null;
            GarlaViaPipeOption option = null;
            // A failed list read skips the option read through the || short-circuit, and nothing
            // is output.
            if (!GetDataGenericList(DA, 0, ref pointsAndSprinklers) || !GetDataOption(DA, 1, ref option))
                return;
            DA.SetData(0, new GarlaViaPipe(pointsAndSprinklers, option));
        }

        public override Guid ComponentGuid
        {
            // Saved definitions find this component by this value, so it must stay unique.
            get { return new Guid("{119DBE2A-4064-41A8-AFA8-A2D19FA77BFA}"); }
        }

        protected override Bitmap Icon
        {
            get { return Module1.GetResourceBitmap("GarlaViaPipe"); }
        }
    }
}
