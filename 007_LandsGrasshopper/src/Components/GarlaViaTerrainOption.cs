using Lands.Grasshopper.Parameters;
using Grasshopper.Kernel;
using Lands.Grasshopper.Types;
using System;
using System.Drawing;

namespace Lands.Grasshopper.Components
{
    public class GarlaViaTerrainOptionCreate:GarlaViaComponent
    {
        public GarlaViaTerrainOptionCreate() : base("GarlaViaTerrainOptionCreate", "GarlaViaTerrainOptionCreate", "GarlaViaTerrainOptionCreate", "Lands.Grasshopper", "GarlaViaTerrainOption")
        {
        }

        protected override void RegisterInputParamsBasic(GH_InputParamManager pManager)
        {
            pManager.AddNumberParameter("cellXSize", "cellXSize", "cellXSize", GH_ParamAccess.item);
            pManager.AddNumberParameter("cellYSize", "cellYSize", "cellYSize", GH_ParamAccess.item);
            pManager.AddNumberParameter("gridRotation", "gridRotation", "gridRotation", GH_ParamAccess.item);
            pManager.AddIntegerParameter("smoothnessLevel", "smoothnessLevel", "smoothnessLevel", GH_ParamAccess.item);
            pManager.AddNumberParameter("simplifyTolerance", "simplifyTolerance", "simplifyTolerance", GH_ParamAccess.item);
            pManager[pManager.AddNumberParameter("baseHeight", "baseHeight", "baseHeight", GH_ParamAccess.item)].Optional = true;
            pManager.AddNumberParameter("contourDistance", "contourDistance", "contourDistance", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddParameter(new GarlaViaTerrainOptionParam(), "GarlaViaTerrainOption", "GarlaViaTerrainOption", "GarlaViaTerrainOption", GH_ParamAccess.item);
        }

        protected override unsafe void SolveInstance(IGH_DataAccess DA)
        {
            // Inputs follow the outputs of the twin component; the option is made only when every required one was read.
            bool read = true;
            double cellXSize = 0;
            read &= GetDataNumber(DA, 0, &cellXSize);
            double cellYSize = 0;
            read &= GetDataNumber(DA, 1, &cellYSize);
            double gridRotation = 0;
            read &= GetDataNumber(DA, 2, &gridRotation);
            int smoothnessLevel = 0;
            read &= GetDataInteger(DA, 3, int.MinValue, int.MaxValue, &smoothnessLevel);
            double simplifyTolerance = 0;
            read &= GetDataNumber(DA, 4, &simplifyTolerance);
            double baseHeight = 0;
            // The base is on only when a base height is given.
            bool hasBase = DA.GetData(5, ref baseHeight);
            double contourDistance = 0;
            read &= GetDataNumber(DA, 6, &contourDistance);
            if (!read) return;
            DA.SetData(0, new GarlaViaTerrainOption(cellXSize, cellYSize, gridRotation, smoothnessLevel, simplifyTolerance, hasBase, baseHeight, contourDistance));
        }

        /// <summary>
        /// The GUID is how Grasshopper matches a saved definition to this component, so it must
        /// never change once files have been saved with it.
        /// </summary>
        public override Guid ComponentGuid { get { return new Guid("{835D349D-5E94-458C-B39B-54685318FEC7}"); } }
        /// <summary>
        /// The icon is looked up by resource name, so renaming the resource breaks the icon but not
        /// the component.
        /// </summary>
        protected override Bitmap Icon { get { return Module1.GetResourceBitmap("GarlaViaTerrainOptionCreate"); } }
    }

    public class GarlaViaTerrainOptionComponents : GarlaViaComponent
    {
        public GarlaViaTerrainOptionComponents() : base("GarlaViaTerrainOptionComponents", "GarlaViaTerrainOptionComponents", "GarlaViaTerrainOptionComponents", "Lands.Grasshopper", "GarlaViaTerrainOption")
        {
        }

        protected override void RegisterInputParamsBasic(GH_InputParamManager pManager)
        {
            pManager.AddParameter(new GarlaViaTerrainOptionParam(), "GarlaViaTerrainOption", "GarlaViaTerrainOption", "GarlaViaTerrainOption", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddNumberParameter("cellXSize", "cellXSize", "cellXSize", GH_ParamAccess.item);
            pManager.AddNumberParameter("cellYSize", "cellYSize", "cellYSize", GH_ParamAccess.item);
            pManager.AddNumberParameter("gridRotation", "gridRotation", "gridRotation", GH_ParamAccess.item);
            pManager.AddIntegerParameter("smoothnessLevel", "smoothnessLevel", "smoothnessLevel", GH_ParamAccess.item);
            pManager.AddNumberParameter("simplifyTolerance", "simplifyTolerance", "simplifyTolerance", GH_ParamAccess.item);
            pManager.AddNumberParameter("baseHeight", "baseHeight", "baseHeight", GH_ParamAccess.item);
            pManager.AddNumberParameter("contourDistance", "contourDistance", "contourDistance", GH_ParamAccess.item);
        }

        public override Guid ComponentGuid { get { return new Guid("{7396970F-14D9-45BE-B616-7630ABE26FD4}"); } }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            GarlaViaTerrainOption goo = null;
            // When no option can be read the method returns before setting any output, so every
            // output stays empty for this solve.
            if (!GetDataOption<GarlaViaTerrainOption>(DA, 0, ref goo)) return;

            SetDataNumber(DA, 0, goo.cellXSize());
            SetDataNumber(DA, 1, goo.cellYSize());
            SetDataNumber(DA, 2, goo.gridRotation());
            SetDataInteger(DA, 3, goo.smoothnessLevel());
            SetDataNumber(DA, 4, goo.simplifyTolerance());
            // Output 5 is only set when the option has a base; otherwise it stays empty rather
            // than carrying a meaningless height.
            if (goo.hasBase())
            {
                SetDataNumber(DA, 5, goo.baseHeight());
            }
            // Output index 6 stays fixed even when output 5 is skipped, so downstream wires keep
            // their meaning.
            SetDataNumber(DA, 6, goo.contourDistance());
        }

        protected override Bitmap Icon { get { return Module1.GetResourceBitmap("GarlaViaTerrainOptionComponents"); } }
    }
}
