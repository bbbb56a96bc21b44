/*
 * A shrub keeps one path curve with its shrub option; it lays out no positions or parts, so a bake
 * puts in the curve.
 */
using Rhino.Geometry;

namespace Lands.Grasshopper.Types
{
    public partial class GarlaViaShrub : GarlaViaObject
    {
        public GarlaViaShrub()
        {
        }

        public GarlaViaShrub(Curve path, GarlaViaShrubOption option) : base(new[] { path }, new Point3d[0], option)
        {
        }

        public Curve PathCurve() { return mCurves[0].DuplicateCurve(); }
        public new GarlaViaShrubOption Option() { return (GarlaViaShrubOption)mOption; }
    }
}
