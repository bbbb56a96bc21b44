/*
 * Paired Grasshopper components for GarlaViaSprinklerOption: one splits an option into type,
 * description, symbol block, radius and angle, and the other builds an option from those five
 * values. Indices 0 to 4 are the same on the splitting component's outputs, the creating
 * component's inputs and the constructor's argument order. On creation only the symbol block may
 * be left unconnected.
 */
using Quavevia.Grasshopper.Types;
using Quavevia.Grasshopper;
using Lands.Grasshopper.Parameters;
using System;
using System.Reflection;

using Grasshopper.Kernel;

using Lands.Grasshopper.Types;

namespace Lands.Grasshopper.Components
{
    public class GarlaViaSprinklerOptionComponents : GarlaViaComponent
    {
        public GarlaViaSprinklerOptionComponents() : base("GarlaViaSprinklerOptionComponents", "GarlaViaSprinklerOptionComponents", "GarlaViaSprinklerOptionComponents", "Lands.Grasshopper", "GarlaViaSprinklerOption")
        {
        }

        protected override void RegisterInputParamsBasic(GH_InputParamManager pManager)
        {
            pManager.AddParameter(new GarlaViaSprinklerOptionParam(), "GarlaViaSprinklerOption", "GarlaViaSprinklerOption", "GarlaViaSprinklerOption", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddIntegerParameter("type", "type", "type", GH_ParamAccess.item);
            pManager.AddTextParameter("description", "description", "description", GH_ParamAccess.item);
            pManager.AddParameter(new TB_BlockParam(), "symbolBlock", "symbolBlock", "symbolBlock", GH_ParamAccess.item);
            pManager.AddNumberParameter("radius", "radius", "radius", GH_ParamAccess.item);
            pManager.AddNumberParameter("angle", "angle", "angle", GH_ParamAccess.item);
        }

        public override System.Guid ComponentGuid { get { return new Guid("19631B9C-2EC8-41E5-BFA4-FFE33438541F"); } }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            GarlaViaSprinklerOption lSprinklerOption = null;
            // A failed read ends the solve with all five outputs empty.
            if (!GetDataOption(DA, 0, ref lSprinklerOption)) return;

            SetDataInteger(DA, 0, lSprinklerOption.type());
            SetDataString(DA, 1, lSprinklerOption.description());
            // The block goes through SetDataBlock, a helper separate from the string and number
            // setters, into the TB_BlockParam output.
            SetDataBlock(DA, 2, lSprinklerOption.symbolBlock());
            SetDataNumber(DA, 3, lSprinklerOption.radius());
            SetDataNumber(DA, 4, lSprinklerOption.angle());
        }

        protected override System.Drawing.Bitmap Icon { get { return Lands.Grasshopper.Module1.GetResourceBitmap(MethodInfo.GetCurrentMethod().DeclaringType.Name); } }
    }

    public class GarlaViaSprinklerOptionCreate : GarlaViaComponent
    {
        public GarlaViaSprinklerOptionCreate() : base("GarlaViaSprinklerOptionCreate", "GarlaViaSprinklerOptionCreate", "GarlaViaSprinklerOptionCreate", "Lands.Grasshopper", "GarlaViaSprinklerOption")
        {
        }

        protected override void RegisterInputParamsBasic(GH_InputParamManager pManager)
        {
            pManager.AddIntegerParameter("type", "type", "type", GH_ParamAccess.item);
            pManager.AddTextParameter("description", "description", "description", GH_ParamAccess.item);
            pManager.AddParameter(new TB_BlockParam(), "symbolBlock", "symbolBlock", "symbolBlock", GH_ParamAccess.item);
            // Only the symbol block, the parameter just added at index 2, is optional.
            pManager[pManager.ParamCount - 1].Optional = true;
            pManager.AddNumberParameter("radius", "radius", "radius", GH_ParamAccess.item);
            pManager.AddNumberParameter("angle", "angle", "angle", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddParameter(new GarlaViaSprinklerOptionParam(), "GarlaViaSprinklerOption", "GarlaViaSprinklerOption", "GarlaViaSprinklerOption", GH_ParamAccess.item);
        }

        /// <summary>
        /// Declared unsafe for the integer and number getters, which take the addresses of type,
        /// radius and angle.
        /// </summary>
        protected override unsafe void SolveInstance(IGH_DataAccess DA)
        {
            // Inputs follow the outputs of the twin component; the option is made only when every required one was read.
            bool read = true;
            int type = 0;
            // The int.MinValue and int.MaxValue limits span the full int range, and &= keeps
            // reading the later inputs even after this one fails.
            read &= GetDataInteger(DA, 0, int.MinValue, int.MaxValue, &type);
            string description = null;
            // Takes description by ref rather than by pointer, since C# does not allow a pointer
            // to a string.
            read &= GetDataString(DA, 1, ref description);
            TB_Block symbolBlock = null;
            // This read uses DA.GetData directly and its result is not added to read, so a missing
            // block does not stop the option from being built.
            DA.GetData(2, ref symbolBlock);
            double radius = 0;
            read &= GetDataNumber(DA, 3, &radius);
            double angle = 0;
            read &= GetDataNumber(DA, 4, &angle);
            // For example, if radius at index 3 could not be read, read is false here, the angle
            // was still read, and no option is output.
            if (!read) return;
            DA.SetData(0, new GarlaViaSprinklerOption(type, description, symbolBlock, radius, angle));
        }

        public override System.Guid ComponentGuid { get { return new Guid("47A1277E-F27E-439D-93B0-AF16CDA9C583"); } }
        protected override System.Drawing.Bitmap Icon { get { return Lands.Grasshopper.Module1.GetResourceBitmap(MethodInfo.GetCurrentMethod().DeclaringType.Name); } }
    }
}
