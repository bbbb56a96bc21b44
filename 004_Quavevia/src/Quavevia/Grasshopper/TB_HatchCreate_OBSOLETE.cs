/*
 * A variant of TB_HatchCreate with the same name, nickname and category but its own Guid, so
 * Grasshopper treats the two as different components. It takes one boundary curve, plus the
 * pattern name, rotation and scale as separate values. It packs those three values into a
 * TB_HatchOption and builds a TB_Hatch from the single curve.
 */
using System;
using System.Drawing;
using Quavevia.Grasshopper.Types;
using Grasshopper.Kernel;
using Rhino.Geometry;

namespace Quavevia.Grasshopper
{
    public class TB_HatchCreate_OBSOLETE : TB_BakeComponent
    {
        public TB_HatchCreate_OBSOLETE()
          : base("Create Hatch", "Hatch", "Create a hatch.", "VisualARQ", "D.Generics")
        { }

        public override Guid ComponentGuid
        {
            get
            {
                // This Guid differs from TB_HatchCreate's, which is what keeps the two components
                // apart despite their identical display names.
                Guid result = new Guid("{111F3A25-2EBD-4DA0-9666-638F547EE423}");
                GC.KeepAlive(this);
                return result;
            }
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            string description = null;
            description = "Boundary planar closed curve";
            string nickName = "B";
            string name = "Boundary";
            // Item access: each solve gets one boundary curve, unlike the list input of
            // TB_HatchCreate.
            pManager.AddCurveParameter(name, nickName, description, GH_ParamAccess.item);
            SetDefaultClosedCurve(pManager[0]);
            description = "Hatch fill pattern name";
            nickName = "P";
            name = "Pattern";
            // The defaults (pattern "Solid", rotation 0, scale 1) apply when nothing is wired into
            // these inputs.
            pManager.AddTextParameter(name, nickName, description, GH_ParamAccess.item, "Solid");
            description = "Pattern rotation in radians";
            nickName = "R";
            name = "Rotation";
            pManager.AddAngleParameter(name, nickName, description, GH_ParamAccess.item, 0.0);
            description = "Pattern scale";
            nickName = "S";
            name = "Scale";
            pManager.AddNumberParameter(name, nickName, description, GH_ParamAccess.item, 1.0);
            GC.KeepAlive(this);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            string description = null;
            string nickName = null;
            description = "Resulting hatch";
            nickName = "H";
            string name = "Hatch";
            pManager.AddParameter(new TB_HatchParam(), name, nickName, description, GH_ParamAccess.item);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// unsafe is needed because angle and scale are passed to the getters by address.
        /// </summary>
        protected override unsafe void SolveInstance(IGH_DataAccess DA)
        {
            Curve boundary = null;
            string pattern = null;
            double angle = 0.0;
            double scale = 0.0;
            // Inputs are read in order 0 to 3, and the first failed read ends the solve with no
            // output.
            if (!GetDataCurvePlanarClosed(DA, 0, ref boundary) || !GetDataString(DA, 1, ref pattern) || !GetDataAngle(DA, 2, &angle) || !GetDataNumberPositive(DA, 3, &scale))
                return;
            // The single boundary is wrapped in a one-element array to fit TB_Hatch's boundary
            // collection.
            DA.SetData(0, new TB_Hatch(new[] { boundary }, new TB_HatchOption(pattern, angle, scale)));
            GC.KeepAlive(this);
        }

        protected override Bitmap Icon
        {
            get
            {
                var result = (Bitmap)LocalizedResources.ResourceManager.GetObject("HatchCreate");
                GC.KeepAlive(this);
                return result;
            }
        }
    }
}
