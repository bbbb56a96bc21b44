/*
 * A pipe runs as one polyline through the positions of its points and sprinklers, in input order.
 * It also keeps those items, so its sprinklers become its parts, and a reload copies both lists.
 */
using System.Collections.Generic;
using System.Linq;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;

namespace Lands.Grasshopper.Types
{
    public partial class GarlaViaPipe : GarlaViaObject
    {
        protected List<IGH_Goo> mPointsAndSprinklers = new List<IGH_Goo>();

        public GarlaViaPipe()
        {
        }

        // The pipe runs through its points and the positions of its sprinklers, in order; other
        // items are left out.
        public GarlaViaPipe(List<IGH_Goo> pointsAndSprinklers, GarlaViaPipeOption option) : base(new Curve[0], pointsAndSprinklers.Where(i => i is GH_Point || i is GarlaViaSprinkler).Select(PositionOf), option)
        {
            // This uses the same filter as the base call, so mPoints[i] is the position of
            // mPointsAndSprinklers[i]; for [point A, other item, sprinkler S, point B], each list
            // holds three entries.
            mPointsAndSprinklers = pointsAndSprinklers.Where(i => i is GH_Point || i is GarlaViaSprinkler).ToList();
            // With one point or none there is no curve, and a bake puts in the points instead.
            if (mPoints.Count > 1)
                mCurves.Add(new PolylineCurve(mPoints));
        }

        static Point3d PositionOf(IGH_Goo item) { return item is GarlaViaSprinkler s ? s.Position() : ((GH_Point)item).Value; }

        public List<IGH_Goo> PointsAndSprinklers() { return new List<IGH_Goo>(mPointsAndSprinklers); }
        public new GarlaViaPipeOption Option() { return (GarlaViaPipeOption)mOption; }
        public override List<GarlaViaObject> Parts() { return mPointsAndSprinklers.OfType<GarlaViaObject>().ToList(); }

        protected override void LoadFrom(GarlaViaObject source)
        {
            base.LoadFrom(source);
            // The cast holds because LoadGeometry only passes a source that is an instance of this
            // object's type.
            mPointsAndSprinklers = ((GarlaViaPipe)source).PointsAndSprinklers();
        }
    }
}
