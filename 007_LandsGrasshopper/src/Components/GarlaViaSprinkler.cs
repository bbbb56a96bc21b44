/*
 * Paired Grasshopper components for a sprinkler: GarlaViaSprinklerComponents takes a
 * GarlaViaSprinkler apart into its position and option, and GarlaViaSprinklerCreate builds one
 * from a point and an option. The create component's inputs mirror the other's outputs, index 0
 * for the position and index 1 for the option, and the same pair in that order is passed to the
 * GarlaViaSprinkler constructor.
 */
using System.Collections.Generic;
using Lands.Grasshopper.Parameters;
using System;
using System.Reflection;

using Grasshopper.Kernel;
using Rhino.Geometry;

using Lands.Grasshopper.Types;

namespace Lands.Grasshopper.Components
{
    public class GarlaViaSprinklerComponents : GarlaViaComponent
    {
        public GarlaViaSprinklerComponents() : base("GarlaViaSprinklerComponents", "GarlaViaSprinklerComponents", "GarlaViaSprinklerComponents", "Lands.Grasshopper", "GarlaViaSprinkler")
        {
        }

        protected override void RegisterInputParamsBasic(GH_InputParamManager pManager)
        {
            pManager.AddParameter(new GarlaViaSprinklerParam(), "GarlaViaSprinkler", "GarlaViaSprinkler", "GarlaViaSprinkler", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddPointParameter("Position", "Position", "Position", GH_ParamAccess.item);
            pManager.AddParameter(new GarlaViaSprinklerOptionParam(), "Option", "Option", "Option", GH_ParamAccess.item);
        }

        public override System.Guid ComponentGuid { get { return new Guid("5E989226-13C8-4B40-94B5-F26280D864D6"); } }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            // The sprinkler is read with the generic object getter; when that read fails, both
            // outputs stay empty.
            GarlaViaSprinkler lSprinkler = null; if (!GetDataLaObject<GarlaViaSprinkler>(DA, 0, ref lSprinkler)) return;

            Point3d lPosition = lSprinkler.Position();
            SetDataPoint(DA, 0, lPosition);

            // The option goes out through SetDataOption at index 1, the index of the option input
            // on GarlaViaSprinklerCreate.
            SetDataOption(DA, 1, lSprinkler.Option());
        }

        protected override System.Drawing.Bitmap Icon { get { return Lands.Grasshopper.Module1.GetResourceBitmap(MethodInfo.GetCurrentMethod().DeclaringType.Name); } }
    }

    public class GarlaViaSprinklerCreate : GarlaViaBakeComponent
    {
        public GarlaViaSprinklerCreate() : base("GarlaViaSprinklerCreate", "GarlaViaSprinklerCreate", "GarlaViaSprinklerCreate", "Lands.Grasshopper", "GarlaViaSprinkler")
        {
        }

        protected override void RegisterInputParamsBasic(GH_InputParamManager pManager)
        {
            pManager.AddPointParameter("Position", "Position", "Position", GH_ParamAccess.item);
            pManager.AddParameter(new GarlaViaSprinklerOptionParam(), "Option", "Option", "Option", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddParameter(new GarlaViaSprinklerParam(), "GarlaViaSprinkler", "GarlaViaSprinkler", "GarlaViaSprinkler", GH_ParamAccess.item);
        }

        /// <summary>
        /// Declared unsafe because GetDataPoint receives the address of the local Point3d and
        /// writes the read point through it.
        /// </summary>
        protected override unsafe void SolveInstance(IGH_DataAccess DA)
        {
            // Inputs follow the outputs of the twin component; the object is made only when every one was read.
            Point3d position = Point3d.Origin;
            GarlaViaSprinklerOption option = null;
            // Short-circuit order means the option at index 1 is read only when the point at index
            // 0 was read, and either failure ends the solve with no output.
            if (!GetDataPoint(DA, 0, &position) || !GetDataOption(DA, 1, ref option))
                return;
            DA.SetData(0, new GarlaViaSprinkler(position, option));
        }

        /// <summary>
        /// This Guid differs from that of the splitting component; both must stay fixed for saved
        /// definitions to load them.
        /// </summary>
        public override System.Guid ComponentGuid { get { return new Guid("CF6482BA-0F31-4C92-A765-59C68F230F89"); } }
        protected override System.Drawing.Bitmap Icon { get { return Lands.Grasshopper.Module1.GetResourceBitmap(MethodInfo.GetCurrentMethod().DeclaringType.Name); } }
    }
}
