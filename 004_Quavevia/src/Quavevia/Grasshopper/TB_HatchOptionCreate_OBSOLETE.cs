/*
 * A variant of TB_HatchOptionCreate with the same name but its own Guid. Besides pattern, rotation
 * and scale, it takes a color. All four values go into the four-argument TB_HatchOption
 * constructor. Reads stop at the first failure, which leaves the output unset.
 */
using System;
using System.Drawing;

using Grasshopper.Kernel;
using Rhino.Geometry;
using Grasshopper.Kernel.Parameters;

using Quavevia.Grasshopper.Types;

namespace Quavevia.Grasshopper
{
    public class TB_HatchOptionCreate_OBSOLETE : TB_Component
    {
        public TB_HatchOptionCreate_OBSOLETE() : base("Hatch Options", "HatchOpts", "Create hatch options from atomic inputs.", "VisualARQ", "D.Generics")
        {

        }

        public override Guid ComponentGuid
        {
            get
            {
                // This Guid separates this component from TB_HatchOptionCreate, which has the same
                // display name.
                var result = new Guid("{18794D32-DE54-47D7-A013-A50B276C498B}");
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
            pManager.AddTextParameter(name, nickName, description, GH_ParamAccess.item, "Solid");

            description = "Pattern rotation in radians";
            nickName = "R";
            name = "Rotation";
            pManager.AddAngleParameter(name, nickName, description, GH_ParamAccess.item, 0.0);

            description = "Pattern scale";
            nickName = "S";
            name = "Scale";
            pManager.AddNumberParameter(name, nickName, description, GH_ParamAccess.item, 1.0);

            description = "Pattern color";
            nickName = "C";
            name = "Color";
            // The color defaults to Color.Transparent when nothing is wired in.
            pManager.AddColourParameter(name, nickName, description, GH_ParamAccess.item, Color.Transparent);

            GC.KeepAlive(this);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            string description = null;
            string nickName = null;
            description = "Resulting options";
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
            Color color = Color.Transparent;
            // The color is read with DA.GetData directly, not a base-class getter. It is read
            // last, so it is only reached when the other three reads succeed.
            if (!GetDataString(DA, 0, ref pattern) || !GetDataAngle(DA, 1, &angle) || !GetDataNumberPositive(DA, 2, &scale) || !DA.GetData(3, ref color))
                return;
            // Builds the options from pattern, angle, scale and color, in that order.
            SetDataOption(DA, 0, new TB_HatchOption(pattern, angle, scale, color));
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
