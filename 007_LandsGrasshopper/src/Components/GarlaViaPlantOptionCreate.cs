/*
 * Produces a plant option set without taking any inputs, using the parameterless constructor on
 * every solve. The component has no input ports, so its single output carries one freshly made
 * option each time it runs.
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
    /// <summary>
    /// Component that builds a plant option set.
    /// </summary>
    public class GarlaViaPlantOptionCreate : GarlaViaComponent
    {
        public GarlaViaPlantOptionCreate() : base("GarlaViaPlantOptionCreate", "GarlaViaPlantOptionCreate", "GarlaViaPlantOptionCreate", "Lands.Grasshopper", "GarlaViaPlantOption")
        {
        }

        /// <summary>
        /// No inputs are registered, so SolveInstance has no index to read from.
        /// </summary>
        protected override void RegisterInputParamsBasic(GH_InputParamManager pManager)
        {
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddParameter(new GarlaViaPlantOptionParam(), "GarlaViaPlantOption", "GarlaViaPlantOption", "GarlaViaPlantOption", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            // A new option object is constructed each time the component solves.
            DA.SetData(0, new GarlaViaPlantOption());
        }

        public override Guid ComponentGuid
        {
            // Saved definitions find this component by this value, so it must not change.
            get { return new Guid("{DC35B5C3-7FA7-4365-B00C-D7D32AFDF5C9}"); }
        }


        protected override Bitmap Icon
        {
            get { return Module1.GetResourceBitmap("GarlaViaPlantOption"); }
        }
    }
}
