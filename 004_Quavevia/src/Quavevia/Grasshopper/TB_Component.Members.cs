/*
 * Input helpers for components. Each one reads a single input by index and reports whether a value
 * arrived. When a required input is missing, it adds an error that names the input's nickname; an
 * optional input fails quietly.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;

namespace Quavevia.Grasshopper
{
    public abstract partial class TB_Component
    {
        /// <summary>
        /// The point is written through the caller's pointer only on success, so on failure the
        /// pointed-to value is left as it was.
        /// </summary>
        public unsafe bool GetDataPoint(IGH_DataAccess DA, int pos, Point3d* point, bool optional)
        {
            Point3d value = default(Point3d);
            if (DA.GetData(pos, ref value))
            {
                *point = value;
                return true;
            }
            if (!optional)
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, string.Format("Failed to collect '{0}' parameter.", Params.Input[pos].NickName));
            return false;
        }

        // A unit circle on the world XY plane as the parameter's persistent value.
        protected void SetDefaultClosedCurve(IGH_Param param)
        {
            (param as GH_PersistentParam<GH_Curve>)?.SetPersistentData(new GH_Curve(new ArcCurve(new Circle(Point3d.Origin, 1.0))));
        }

        /// <summary>
        /// pOutputParam is set before reading, even when the read then fails, and is null when the
        /// input is not a persistent param of T; a value that reads as null counts as missing.
        /// </summary>
        protected bool GetDataWithParam<T>(IGH_DataAccess DA, int pos, ref GH_PersistentParam<T> pOutputParam, ref T pData, bool optional)
        where T : class, IGH_Goo
        {
            pOutputParam = Params.Input[pos] as GH_PersistentParam<T>;
            if (DA.GetData(pos, ref pData) && pData != null)
                return true;
            if (!optional)
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, string.Format("Failed to collect '{0}' parameter.", Params.Input[pos].NickName));
            return false;
        }
    }
}
