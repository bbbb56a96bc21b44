/*
 * Grasshopper component that reads a GarlaViaPlantRowOption from input 0 and outputs its fields.
 * Output 0 carries the plant options, then come unit count, separation, alignment, offset,
 * distribution and the combine-elements value at outputs 1 to 6. Nothing is output if the option
 * cannot be read.
 */
using System;
using System.Collections.Generic;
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
    public class GarlaViaPlantRowOptionComponents : GarlaViaComponent
    {

        public override Guid ComponentGuid => new("{2A8E0DD1-7056-4B8E-9C04-C2FD618D048A}");

        protected override void SolveInstance(IGH_DataAccess DA) {
	    GarlaViaPlantRowOption lOption = null;
            lOption = null;
	    if (!GetDataOption<GarlaViaPlantRowOption>(DA, 0, ref lOption)) {
		return;
	    }
	    // Set attributes
	    List<GarlaViaPlantOption> lOptions = lOption.plantOption();
            // A list holding exactly one plant option is sent through SetData, so output 0 carries
            // a single item. Any other case, including an empty or null list, is passed unchanged
            // to SetDataList; for example, two options give a two-item list at output 0.
            if (lOptions != null && lOptions.Count == 1) {                                                                                 
              DA.SetData(0, lOptions[0]);                                                                                                 
            } else {                                                                                                                      
              DA.SetDataList(0, lOptions);                                                                                                
            }

	    // The integer and number setters alternate to match each field's type: separation and
	    // offset are numbers, the others integers.
	    SetDataInteger(DA, 1, lOption.numUnits());
	    SetDataNumber(DA, 2, lOption.separation());
	    SetDataInteger(DA, 3, lOption.alignment());
	    SetDataNumber(DA, 4, lOption.offset());
	    SetDataInteger(DA, 5, lOption.distribution());
	    SetDataInteger(DA, 6, lOption.combineElems());
        }

        protected override Bitmap Icon => Module1.svt("GarlaViaPlantRowOptionComponents");
    }
}
