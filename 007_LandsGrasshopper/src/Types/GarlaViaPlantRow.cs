/*
 * A plant row keeps its path and the positions laid out along it, and makes a plant at each
 * position as its parts.
 */
using System.Collections.Generic;
using System.Linq;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;

namespace Lands.Grasshopper.Types
{
    public partial class GarlaViaPlantRow : GarlaViaObject
    {
        public GarlaViaPlantRow()
        {
        }

        /// <summary>
        /// The option is read before the base constructor runs, so it must not be null.
        /// </summary>
        public GarlaViaPlantRow(Curve path, GarlaViaPlantRowOption option) : base(new[] { path }, PathPositions(path, option.numUnits(), option.separation(), option.alignment(), option.offset(), option.distribution()), option)
        {
        }

        public Curve PathCurve() { return mCurves[0].DuplicateCurve(); }
        public List<Point3d> Positions() { return Points(); }
        public new GarlaViaPlantRowOption Option() { return (GarlaViaPlantRowOption)mOption; }
        /// <summary>
        /// Plant options are taken in turn: five positions with options A and B give plants A, B,
        /// A, B, A.
        /// </summary>
        public override List<GarlaViaObject> Parts() { return PlantsAt(mPoints, Option().plantOption()); }
    }
}
