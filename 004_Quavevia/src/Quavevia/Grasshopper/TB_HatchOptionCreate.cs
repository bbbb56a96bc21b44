/*
 * Grasshopper component that builds one hatch options value from a pattern name, a rotation and a
 * scale. Values are read in input order, and the first failed read stops the solve without output.
 * The result leaves through a TB_HatchOptionParam output, which TB_HatchCreate and
 * TB_HatchOptionComponents accept as input.
 */
using System;
using System.Drawing;

using Grasshopper.Kernel;
using Rhino.Geometry;
using Grasshopper.Kernel.Parameters;

using Quavevia.Grasshopper.Types;

namespace Quavevia.Grasshopper
{
    public class TB_HatchOptionCreate : TB_Component
    {
        public TB_HatchOptionCreate() : base("Hatch Options", "HatchOpts", "Create hatch options from atomic inputs.", "VisualARQ", "D.Generics")
        {

        }
    
        public override Guid ComponentGuid
        {
            get
            {
                // Saved definitions find this component by this Guid, so it must stay fixed.
                var result = new Guid("{B4A24303-367A-4F81-8730-E7CB7E209827}");
                GC.KeepAlive(this);
                return result;
            }
        }
    
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            string description = null;
            description = "Hatch fill pattern name";
            string nickName = "P";
            string name = "Pattern";
            // Pattern defaults to "Solid" when nothing is wired in.
            pManager.AddTextParameter(name, nickName, description, GH_ParamAccess.item, "Solid");

            description = "Pattern rotation in radians";
            nickName = "R";
            name = "Rotation";
            // Rotation is an angle input that defaults to 0, and its value is in radians.
            pManager.AddAngleParameter(name, nickName, description, GH_ParamAccess.item, 0.0);

            description = "Pattern scale";
            nickName = "S";
            name = "Scale";
            // Scale defaults to 1.
            pManager.AddNumberParameter(name, nickName, description, GH_ParamAccess.item, 1.0);

            GC.KeepAlive(this);
        }
    
        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            string description = null;
            string nickName = null;
            description = "Input hatch options";
            nickName = "O";
            string name = "Options";
            pManager.AddParameter(new TB_HatchOptionParam(), name, nickName, description, GH_ParamAccess.item);

            GC.KeepAlive(this);
        }

        /// <summary>
        /// unsafe is needed because angle and scale are passed to the getters by address.
        /// </summary>
        protected override unsafe void SolveInstance(IGH_DataAccess DA)
        {
            string pattern = null;
            double angle = 0.0;
            double scale = 0.0;
            // Reads pattern, then rotation, then scale; the || stops at the first failure and the
            // method returns with no output.
            if (!GetDataString(DA, 0, ref pattern) || !GetDataAngle(DA, 1, &angle) || !GetDataNumberPositive(DA, 2, &scale))
                return;
            // The three values go into TB_HatchOption in the same order they were read.
            SetDataOption(DA, 0, new TB_HatchOption(pattern, angle, scale));
            GC.KeepAlive(this);
        }

        protected override Bitmap Icon
        {
            get
            {
                var result = (Bitmap)LocalizedResources.ResourceManager.GetObject("HatchOptionCreate");
                GC.KeepAlive(this);
                return result;
            }
        }
    }
}
