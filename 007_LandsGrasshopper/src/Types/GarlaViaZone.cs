/*
 * A zone is an object whose curves are its boundaries and whose one point is the label position;
 * the label text is kept here and carried over by LoadFrom.
 */
using System.Collections.Generic;
using System.Linq;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;

namespace Lands.Grasshopper.Types
{
    public partial class GarlaViaZone : GarlaViaObject
    {
        protected string mLabel;

        public GarlaViaZone()
        {
        }

        public GarlaViaZone(List<Curve> boundaries, string label, Point3d labelPosition, GarlaViaZoneOption option) : base(boundaries, new[] { labelPosition }, option)
        {
            mLabel = label;
        }

        public List<Curve> BoundaryCurves() { return Curves(); }
        public string Label() { return mLabel; }
        public Point3d LabelPosition() { return mPoints[0]; }
        public new GarlaViaZoneOption Option() { return (GarlaViaZoneOption)mOption; }

        protected override void LoadFrom(GarlaViaObject source)
        {
            // The base part is loaded first; a source that is not a GarlaViaZone makes the cast
            // throw.
            base.LoadFrom(source);
            mLabel = ((GarlaViaZone)source).Label();
        }
    }
}
