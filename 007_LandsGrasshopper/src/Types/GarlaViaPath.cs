/*
 * A path keeps a profile curve and a path curve, in that order, together with its path option.
 */
using Rhino.Geometry;

namespace Lands.Grasshopper.Types
{
    public partial class GarlaViaPath : GarlaViaObject
    {
        public GarlaViaPath()
        {
        }

        /// <summary>
        /// Both curves must be non-null: the base drops null curves, so a null profile would put
        /// the path at index 0.
        /// </summary>
        public GarlaViaPath(Curve profile, Curve path, GarlaViaPathOption option) : base(new[] { profile, path }, new Point3d[0], option)
        {
        }

        public Curve ProfileCurve() { return mCurves[0].DuplicateCurve(); }
        public Curve PathCurve() { return mCurves[1].DuplicateCurve(); }
        public new GarlaViaPathOption Option() { return (GarlaViaPathOption)mOption; }
    }
}
