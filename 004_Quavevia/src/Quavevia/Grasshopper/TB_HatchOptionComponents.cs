/*
 * Grasshopper component that takes one hatch options value and outputs its pattern name, rotation
 * and scale as separate values. Its three outputs match, in order, the three inputs of
 * TB_HatchOptionCreate. If the options cannot be read, nothing is output.
 */
using System;
using System.Drawing;

using Grasshopper.Kernel;
using Rhino.Geometry;

using Quavevia.Grasshopper.Types;
using Grasshopper.Kernel.Parameters;

namespace Quavevia.Grasshopper
{
    public class TB_HatchOptionComponents : TB_Component
    {
        public TB_HatchOptionComponents() : base("Deconstruct Hatch Options", "DeHatchOpts", "Deconstruct a hatch options into its constituent parts.", "VisualARQ", "D.Generics")
        {

        }


        public override Guid ComponentGuid
        {
            get
            {
                // Saved definitions refer to this component by this Guid, so it must not change.
                Guid result = new Guid("{470A93F2-EE3F-4BF0-B82F-C786AD1A088C}");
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
            // Item access: one options value per solve.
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
            // AddNumberParameter returns the new parameter's index, which fetches the parameter so
            // it can be marked as an angle. The rotation leaves in radians.
            var param = pManager[pManager.AddNumberParameter(name, nickName, description, GH_ParamAccess.item)] as Param_Number;

            param.AngleParameter = true;

            description = "Pattern scale";
            nickName = "S";
            name = "Scale";
            pManager.AddNumberParameter(name, nickName, description, GH_ParamAccess.item);

            GC.KeepAlive(this);
        }

    
        protected override void SolveInstance(IGH_DataAccess DA)
        {
            TB_HatchOption option = null;
            // When no valid options arrive, the solve returns and all three outputs stay unset.
            if (!this.GetDataOption(DA, 0, ref option))
                return;

            // Output indices 0, 1, 2 follow the registration order: pattern, rotation, scale.
            SetDataString(DA, 0, option.patternName());
            SetDataNumber(DA, 1, option.patternAngle());
            SetDataNumber(DA, 2, option.patternScale());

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
