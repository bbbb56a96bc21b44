using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Lands.Grasshopper.Types;
using Lands.Support;
using Rhino.Geometry;
using System;
using System.Drawing;

namespace Lands.Grasshopper.Components
{
    /// <summary>
    /// Derives from GarlaViaBakeComponent rather than GarlaViaComponent, unlike the option components in
    /// this file.
    /// </summary>
    public class GarlaViaTerrainPath : GarlaViaBakeComponent
    {
        public override Guid ComponentGuid { get { return new Guid("{120F8E93-CD64-4F55-A943-E86B364DDB64}"); } }
        protected override Bitmap Icon { get { return Module1.GetResourceBitmap("GarlaViaTerrainPath"); } }
    }

    public class GarlaViaTerrainHole:GarlaViaBakeComponent
    {
        public override Guid ComponentGuid { get { return new Guid("{CCBC68FE-E3C2-409B-85ED-59D893EC86F8}"); } }
        protected override Bitmap Icon { get { return Module1.GetResourceBitmap("GarlaViaTerrainHole"); } }
    }

    public class GarlaViaTerrainExplode : GarlaViaBakeComponent
    {
        public override Guid ComponentGuid { get { return new Guid("{5EEC5986-24F2-4EE2-9157-8ECE6D8F267D}"); } }
        protected override Bitmap Icon { get { return Module1.GetResourceBitmap("GarlaViaTerrainExplode"); } }
    }

    public class GarlaViaTerrainEarthMoving : GarlaViaComponent
    {
        public override Guid ComponentGuid { get { return new Guid("{FB0326B0-8EA0-4B9B-ACA9-082A830F56FF}"); } }
        protected override Bitmap Icon { get { return Module1.GetResourceBitmap("GarlaViaTerrainEarthMoving"); } }
    }
}
