/*
 * A forest: a single boundary curve, the plant positions a grid fills inside it, and parts made as
 * plants at those positions. The constructor that takes a boundary and an option works out the
 * positions once through ForestPositions, so they follow the option as it was at construction. The
 * parameterless constructor leaves everything unset.
 */
using System;
using System.Collections.Generic;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;

namespace Lands.Grasshopper.Types
{
    public partial class GarlaViaForest : GarlaViaObject
    {
        public GarlaViaForest()
        {
        }

        public GarlaViaForest(Curve boundary, GarlaViaForestOption option) : base(new[] { boundary }, ForestPositions(boundary, option), option)
        {
        }

        /// <summary>
        /// Returns a copy, so callers cannot change the stored boundary.
        /// </summary>
        public Curve PathCurve() { return mCurves[0].DuplicateCurve(); }
        public List<Point3d> Positions() { return Points(); }
        public new GarlaViaForestOption Option() { return (GarlaViaForestOption)mOption; }
        /// <summary>
        /// Plants are built from the stored positions and the option's plant options.
        /// </summary>
        public override List<GarlaViaObject> Parts() { return PlantsAt(mPoints, Option().plantOption()); }

        // A grid inside the boundary: squares of the separation (distribution method 0) or cells of
        // array size A by B, turned by the array rotation about the boundary's centre; at most
        // numUnits positions when that is above zero.
        static List<Point3d> ForestPositions(Curve boundary, GarlaViaForestOption option)
        {
            List<Point3d> positions = new List<Point3d>();
            double a = option.distributionMethod() == 0 ? option.separation() : option.arraySizeA();
            double b = option.distributionMethod() == 0 ? option.separation() : option.arraySizeB();
            if (boundary == null || a <= 0 || b <= 0)
                return positions;
            Point3d[] loop = Poly(boundary);
            BoundingBox box = boundary.GetBoundingBox(true);
            Point3d centre = (box.Min + box.Max) * 0.5;
            double r = box.Min.DistanceTo(box.Max) / 2, cos = Math.Cos(option.arrayRotation()), sin = Math.Sin(option.arrayRotation());
            // With r = 10 and a = 3, i runs from -4 to 4, so the grid spans ±12 and covers the
            // whole box whatever the rotation.
            for (int i = -(int)Math.Ceiling(r / a); i <= r / a + 1; i++)
                for (int j = -(int)Math.Ceiling(r / b); j <= r / b + 1; j++)
                {
                    Point3d q = new Point3d(centre.X + i * a * cos - j * b * sin, centre.Y + i * a * sin + j * b * cos, centre.Z);
                    // Containment is tested on X and Y only, at the box centre's height; under a
                    // numUnits cap, the first positions in i-then-j order are kept.
                    if (Inside(loop, q.X, q.Y) && (option.numUnits() <= 0 || positions.Count < option.numUnits()))
                        positions.Add(q);
                }
            return positions;
        }
    }
}
