/*
 * Grasshopper component that reads a GarlaViaPipeOption from input 0 and splits it into four
 * outputs: section and pressure as numbers, material and description as strings. If the option
 * cannot be read, SolveInstance returns before any output is set.
 */
using System;
using System.Drawing;

// Grasshopper Libraries
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Grasshopper.Kernel.Data;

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
    public class GarlaViaPipeOptionComponents : GarlaViaComponent
    {

        /// <summary>
        /// Fixed identity that Grasshopper stores in saved definitions to find this component type;
        /// changing it stops existing files from loading it.
        /// </summary>
        public override Guid ComponentGuid => new("{F53BE09F-A1E9-49D9-BD41-A980DAA8864F}");

        protected override void SolveInstance(IGH_DataAccess DA)  {
            GarlaViaPipeOption lPipeOption = null;
            lPipeOption = null;
            if (!GetDataOption<GarlaViaPipeOption>(DA, 0, ref lPipeOption)) {
		return;
	    }

	    SetDataNumber(DA, 0, lPipeOption.section());
	    SetDataNumber(DA, 1, lPipeOption.pressure());
	    SetDataString(DA, 2, lPipeOption.material());
	    SetDataString(DA, 3, lPipeOption.description());
	}

        protected override Bitmap Icon => Module1.svt("GarlaViaPipeOptionsComponents");
    }
}
