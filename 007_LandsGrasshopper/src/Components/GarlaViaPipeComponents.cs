/*
 * Takes a pipe object apart into its list of points and sprinklers and its pipe option set,
 * mirroring the inputs of the pipe create component. One pipe arrives per item, and the list
 * output carries every entry of that pipe at once.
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
    public class GarlaViaPipeComponents : GarlaViaComponent
    {
        public GarlaViaPipeComponents() : base("GarlaViaPipeComponents", "GarlaViaPipeComponents", "GarlaViaPipeComponents", "Lands.Grasshopper", "GarlaViaPipe")
        {
        }

        protected override void RegisterInputParamsBasic(GH_InputParamManager pManager)
        {
            pManager.AddParameter(new GarlaViaPipeParam(), "GarlaViaPipe", "GarlaViaPipe", "GarlaViaPipe", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            // A generic port places no single type on its items, so the list can hold points and
            // sprinkler objects together.
            pManager.AddGenericParameter("PointsAndSprinklers", "PointsAndSprinklers", "PointsAndSprinklers", GH_ParamAccess.list);
            pManager.AddParameter(new GarlaViaPipeOptionParam(), "Option", "Option", "Option", GH_ParamAccess.item);
        }

        public override Guid ComponentGuid
        {
            get { return new Guid("{A8145A11-9544-41A7-B601-DE9D904D1ECF}"); }
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            GarlaViaPipe pipe = null;
            // When no pipe is read, the method returns before touching either output.
            if (!GetDataLaObject(DA, 0, ref pipe)) return;

            var points = pipe.PointsAndSprinklers();
            // Output 0 takes the whole list for this one pipe, and output 1 takes its option.
            SetDataGenericList(DA, 0, ref points);
            SetDataOption(DA, 1, pipe.Option());
        }
        protected override Bitmap Icon
        {
            get { return Module1.GetResourceBitmap("GarlaViaPipeComponents"); }
        }

    }
}
