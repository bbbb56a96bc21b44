/*
 * Builds a path object from a profile curve, a path curve and a path option set, and sends it to
 * the single output. Grasshopper calls the two register methods to lay out the ports, then calls
 * SolveInstance once per item. Input indices 0, 1 and 2 in SolveInstance therefore have to match
 * the order in which the inputs are added.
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
    /// Component that creates a path; its baking comes from the shared bake base class.
    /// </summary>
    public class GarlaViaPathCreate : GarlaViaBakeComponent
    {
        public GarlaViaPathCreate() : base("GarlaViaPathCreate", "GarlaViaPathCreate", "GarlaViaPathCreate", "Lands.Grasshopper", "GarlaViaPath")
        {
        }

        protected override void RegisterInputParamsBasic(GH_InputParamManager pManager)
        {
            pManager.AddCurveParameter("ProfileCurve", "ProfileCurve", "ProfileCurve", GH_ParamAccess.item);
            pManager.AddCurveParameter("PathCurve", "PathCurve", "PathCurve", GH_ParamAccess.item);
            pManager.AddParameter(new GarlaViaPathOptionParam(), "Option", "Option", "Option", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddParameter(new GarlaViaPathParam(), "GarlaViaPath", "GarlaViaPath", "GarlaViaPath", GH_ParamAccess.item);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            // Inputs follow the outputs of the twin component; the object is made only when every one was read.
            Curve profileCurve = null;
            Curve pathCurve = null;
            GarlaViaPathOption option = null;
            // The || chain stops at the first read that fails. A missing profile curve means the
            // path curve and option are never read, and no output is set.
            if (!GetDataCurve(DA, 0, ref profileCurve) || !GetDataCurve(DA, 1, ref pathCurve) || !GetDataOption(DA, 2, ref option))
                return;
            DA.SetData(0, new GarlaViaPath(profileCurve, pathCurve, option));
        }

        /// <summary>
        /// Grasshopper identifies this component in saved definitions by this value, so changing it
        /// detaches existing canvases.
        /// </summary>
        public override Guid ComponentGuid
        {
            get { return new Guid("{913CEF5E-3042-49F8-8381-04051356EE06}"); }
        }

        protected override Bitmap Icon
        {
            get { return Module1.GetResourceBitmap("GarlaViaPathCreate"); }
        }
    }
}
