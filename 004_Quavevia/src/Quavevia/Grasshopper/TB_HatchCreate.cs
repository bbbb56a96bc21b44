/*
 * Grasshopper component that turns a list of planar closed boundary curves and one hatch options
 * value into a single hatch. It reads both inputs in order through base-class getters. If either
 * read fails, the solve stops without setting the output.
 */
using System;
using System.Drawing;
using Quavevia.Grasshopper.Types;
using Grasshopper.Kernel;
using Rhino.Geometry;

namespace Quavevia.Grasshopper
{
    public class TB_HatchCreate : TB_BakeComponent
    {
        public TB_HatchCreate()
          : base("Create Hatch", "Hatch", "Create a hatch.", "VisualARQ", "D.Generics")
        { }

        /// <summary>
        /// Grasshopper identifies this component type in saved definitions by this Guid, so
        /// changing it stops existing files from finding the component.
        /// </summary>
        public override Guid ComponentGuid
        {
            get
            {
                Guid result = new Guid("{A66BEB73-4028-4969-952D-0710957FF765}");
                GC.KeepAlive(this);
                return result;
            }
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            string description = null;
            string nickName = null;
            description = "Boundary planar curve list";
            nickName = "B";
            string name = "Boundaries";
            pManager.AddCurveParameter(name, nickName, description, GH_ParamAccess.list);
            // The base-class closed-curve default is applied to the boundary input at index 0,
            // right after that input is added.
            SetDefaultClosedCurve(pManager[0]);
            description = "Hatch options";
            nickName = "O";
            name = "Options";
            TB_HatchOptionParam optionParam = new TB_HatchOptionParam();
            // The options input carries one default TB_HatchOption as persistent data, so the
            // component can solve with only boundaries wired in.
            optionParam.AddPersistentData(new TB_HatchOption());
            pManager.AddParameter(optionParam, name, nickName, description, GH_ParamAccess.item);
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

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            System.Collections.Generic.List<Curve> boundaries = null;
            TB_HatchOption option = null;
            // The || short-circuits, so options are not read when the boundaries fail. All
            // boundaries from the list go into one TB_Hatch.
            if (!GetDataCurvePlanarClosedList(DA, 0, ref boundaries) || !GetDataOption(DA, 1, ref option))
                return;
            DA.SetData(0, new TB_Hatch(boundaries, option));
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
