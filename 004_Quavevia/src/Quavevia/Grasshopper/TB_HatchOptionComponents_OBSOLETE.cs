/*
 * A variant of TB_HatchOptionComponents with the same name but its own Guid, so Grasshopper keeps
 * the two apart. It reads one hatch options value and outputs the pattern name, rotation and
 * scale. It also outputs a fourth value, the pattern color read from the options.
 */
using System;
using System.Drawing;

using Grasshopper.Kernel;
using Rhino.Geometry;

using Quavevia.Grasshopper.Types;
using Grasshopper.Kernel.Parameters;

namespace Quavevia.Grasshopper
{
    public class TB_HatchOptionComponents_OBSOLETE : TB_Component
    {
        public TB_HatchOptionComponents_OBSOLETE() : base("Deconstruct Hatch Options", "DeHatchOpts", "Deconstruct a hatch options into its constituent parts.", "VisualARQ", "D.Generics")
        {

        }


        public override Guid ComponentGuid
        {
            get
            {
                // This Guid is what separates this component from TB_HatchOptionComponents, which
                // has the same display name.
                Guid result = new Guid("{FF27AAC9-1C31-4B41-8747-19EF0913D28B}");
                GC.KeepAlive(this);
                return result;
            }
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            string description = null;
            string nickName = null;
            description = "Input hatch options";
            nickName = "O";
            string name = "Options";
            pManager.AddParameter(new TB_HatchOptionParam(), name, nickName, description, GH_ParamAccess.item);

            GC.KeepAlive(this);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            string description = null;
            description = "Hatch fill pattern name";
            string nickName = "P";
            string name = "Pattern";
            pManager.AddTextParameter(name, nickName, description, GH_ParamAccess.item);

            description = "Block rotation around normal in radians";
            nickName = "r";
            name = "Rotation";
            var param = pManager[pManager.AddNumberParameter(name, nickName, description, GH_ParamAccess.item)] as Param_Number;

            // Marks the rotation output as an angle; the value is in radians.
            param.AngleParameter = true;

            description = "Pattern scale";
            nickName = "S";
            name = "Scale";
            pManager.AddNumberParameter(name, nickName, description, GH_ParamAccess.item);

            description = "Pattern color";
            nickName = "C";
            name = "Color";
            // The color output is registered last, so it takes index 3.
            pManager.AddColourParameter(name, nickName, description, GH_ParamAccess.item);

            GC.KeepAlive(this);
        }


        protected override void SolveInstance(IGH_DataAccess DA)
        {
            TB_HatchOption option = null;
            // A failed read leaves all four outputs unset.
            if (!this.GetDataOption(DA, 0, ref option))
                return;
            SetDataString(DA, 0, option.patternName());
            SetDataNumber(DA, 1, option.patternAngle());
            SetDataNumber(DA, 2, option.patternScale());
            // The color comes from the options object, and is written to the fourth output at
            // index 3.
            Color color = option.patternColor();

            SetDataColor(DA, 3, color);

            GC.KeepAlive(this);
        }

        protected override Bitmap Icon
        {
            get
            {
                var result = (Bitmap)LocalizedResources.ResourceManager.GetObject("HatchOptionExplode");
                GC.KeepAlive(this);
                return result;
            }
        }
    }
}
