/*
 * A row keeps its path curve and the positions laid along it by the row option; unlike a plant
 * row, it reports no parts.
 */
using System.Collections.Generic;
using System.Linq;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;

namespace Lands.Grasshopper.Types
{
    public partial class GarlaViaRow : GarlaViaObject
    {
        public GarlaViaRow()
        {
        }

        /// <summary>
        /// The option is read before the base constructor runs, so it must not be null.
        /// </summary>
        public GarlaViaRow(Curve path, GarlaViaRowOption option) : base(new[] { path }, PathPositions(path, option.numUnits(), option.separation(), option.alignment(), option.offset(), option.distribution()), option)
        {
        }

        public Curve PathCurve() { return mCurves[0].DuplicateCurve(); }
        public List<Point3d> Positions() { return Points(); }
        public new GarlaViaRowOption Option() { return (GarlaViaRowOption)mOption; }
    }
}
