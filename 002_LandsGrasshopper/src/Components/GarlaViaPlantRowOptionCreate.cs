/*
 * Grasshopper component that adds only a fixed ComponentGuid and the icon key
 * "GarlaViaPlantRowOption" to GarlaViaComponent; its inputs, outputs and solving are all inherited
 * from that base class.
 */
using System;
using System.Drawing;

// Grasshopper Libraries
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;

// Rhino Libraries
using Rhino.Geometry;

// Local Libraries
using Lands;
using Lands.Grasshopper.Types;
using Quavevia.Grasshopper;
using Quavevia.Grasshopper.Types;
using Quavevia.Resources;

namespace Lands.Grasshopper.Components
{
    public class GarlaViaPlantRowOptionCreate : GarlaViaComponent
    {

        public override Guid ComponentGuid => new("{0F2FB2F6-A67E-4D34-B00F-C495501D8FC5}");

        protected override Bitmap Icon => Module1.svt("GarlaViaPlantRowOption");
    }
}
