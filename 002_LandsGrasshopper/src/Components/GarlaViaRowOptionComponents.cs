/*
 * Grasshopper component that reads a GarlaViaRowOption from input 0 and outputs its fields. Output
 * 0 carries the TB_Block list, then come unit count, separation, alignment, offset, distribution
 * and the combine-elements value at outputs 1 to 6. Nothing is output when the option cannot be
 * read.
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
    public class GarlaViaRowOptionComponents : GarlaViaComponent
    {

        public override Guid ComponentGuid => new("{62273fd2-79e1-427f-852c-d989ad1d4f62}");

        protected override void SolveInstance(IGH_DataAccess DA) {
	    GarlaViaRowOption lOption = null;
            lOption = null;
	    if (!GetDataOption<GarlaViaRowOption>(DA, 0, ref lOption)) {
		return;
	    }

	    List<TB_Block> lBlocks = lOption.blocks();
            // A single block is set as one item, so output 0 does not wrap it in a list. Every
            // other case, including empty or null, goes to SetDataList as is; for example, three
            // blocks give a three-item list at output 0.
            if (lBlocks != null && lBlocks.Count == 1) {                                                                                 
              DA.SetData(0, lBlocks[0]);                                                                                                 
            } else {                                                                                                                      
              DA.SetDataList(0, lBlocks);                                                                                                
            }

	    // Separation and offset go out as numbers and the other fields as integers, matching the
	    // types the option returns.
	    SetDataInteger(DA, 1, lOption.numUnits());
	    SetDataNumber(DA, 2, lOption.separation());
	    SetDataInteger(DA, 3, lOption.alignment());
	    SetDataNumber(DA, 4, lOption.offset());
	    SetDataInteger(DA, 5, lOption.distribution());
	    SetDataInteger(DA, 6, lOption.combineElements());
        }

        protected override Bitmap Icon => Module1.svt("GarlaViaRowOptionsComponents");
    }
}
