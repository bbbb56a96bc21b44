/*
 * Grasshopper component that splits one hatch into outer boundary curves, inner boundary curves,
 * hatch lines and options. The hatch is read from input 0. Its BoundaryCurves method fills both
 * curve lists through ref arguments, its Wires become the line output, and its Option() becomes
 * the options output. The output indices 0 to 3 used in SolveInstance must follow the order in
 * which the outputs are registered here.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using Grasshopper.Kernel;
using Rhino.Geometry;
using Quavevia.Grasshopper.Types;

namespace Quavevia.Grasshopper
{
    public class TB_HatchExplode : TB_Component
    {
        public TB_HatchExplode()
          : base("Hatch Explode", "HExplode", "Explode a hatch into its constituent geometry.", "VisualARQ", "D.Generics")
        { }

        /// <summary>
        /// Saved definitions locate this component by this Guid, so it must stay fixed.
        /// </summary>
        public override Guid ComponentGuid
        {
            get
            {
                Guid result = new Guid("{21211D2C-087D-4530-83BD-2947D671E877}");
                GC.KeepAlive(this);
                return result;
            }
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            string description = null;
            string nickName = null;
            description = "Input hatch";
            nickName = "H";
            string name = "Hatch";
            pManager.AddParameter(new TB_HatchParam(), name, nickName, description, GH_ParamAccess.item);

            GC.KeepAlive(this);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            string description = null;
            description = "Boundary curves";
            string nickName = "B";
            string name = "Boundaries";
            pManager.AddCurveParameter(name, nickName, description, GH_ParamAccess.list);
            description = "Inner boundary curves";
            nickName = "I";
            name = "Inner";
            pManager.AddCurveParameter(name, nickName, description, GH_ParamAccess.list);
            description = "Hatch lines";
            nickName = "L";
            name = "Lines";
            // Lines are a list output of line values, separate from the two curve lists above it.
            pManager.AddLineParameter(name, nickName, description, GH_ParamAccess.list);
            description = "Hatch options";
            nickName = "O";
            name = "Options";
            // Options is the only item output; the three outputs above it are lists.
            pManager.AddParameter(new TB_HatchOptionParam(), name, nickName, description, GH_ParamAccess.item);
            GC.KeepAlive(this);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            TB_Hatch hatch = null;
            bool flag = true;
            List<Curve> boundaries = null;
            List<Curve> bounds = null;
            boundaries = null;
            bounds = null;
            flag = true;
            hatch = null;
            // flag starts as true, so it simply takes the result of GetDataHatch. On failure the
            // method returns before any output is touched.
            flag = flag && GetDataHatch(DA, 0, ref hatch);
            if (!flag)
            {
                GC.KeepAlive(this);
                return;
            }
            boundaries = null;
            bounds = null;
            // Both lists are null before the call and BoundaryCurves assigns them. The first list
            // feeds the Boundaries output and the second feeds Inner.
            hatch.BoundaryCurves(ref boundaries, ref bounds);
            SetDataCurveList(DA, 0, boundaries);
            SetDataCurveList(DA, 1, bounds);
            // The line output is written through Module1.SetLinesOutput, from hatch.Wires, instead
            // of a base-class setter.
            Module1.SetLinesOutput(DA, 2, hatch.Wires);
            SetDataOption(DA, 3, hatch.Option());
            GC.KeepAlive(this);
        }

        protected override Bitmap Icon
        {
            get
            {
                var result = (Bitmap)LocalizedResources.ResourceManager.GetObject("HatchExplode");
                GC.KeepAlive(this);
                return result;
            }
        }
    }
}
