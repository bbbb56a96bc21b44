/*
 * A parterre keeps a single path curve with its parterre option; since it has a curve, a bake puts
 * that curve into the document.
 */
using Rhino.Geometry;

namespace Lands.Grasshopper.Types
{
    public partial class GarlaViaParterre : GarlaViaObject
    {
        public GarlaViaParterre()
        {
        }

        public GarlaViaParterre(Curve path, GarlaViaParterreOption option) : base(new[] { path }, new Point3d[0], option)
        {
        }

        public Curve PathCurve() { return mCurves[0].DuplicateCurve(); }
        public new GarlaViaParterreOption Option() { return (GarlaViaParterreOption)mOption; }
    }
}
