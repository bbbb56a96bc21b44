using System;
using Rhino;

namespace Lands.Grasshopper.Types
{
    public partial class GarlaViaSpecie
    {
        private string mpReferenceName;

        public static new unsafe TbRxClass* Class;

        // The reference name is found among the document's species; the species' id is kept, and as the
        // reference handle too, so that a saved definition loads it again.
        public override bool LoadObject(RhinoDoc pDoc)
        {
            int wIndex = pDoc == null ? -1 : pDoc.Species.IndexOf(mpReferenceName);
            if (wIndex < 0)
                return false;
            mObjectId = (IntPtr)(wIndex + 1);
            ReferenceHandle = (ulong)(wIndex + 1);
            return true;
        }

        public override unsafe TbRxClass* ObjectClass
        {
            get
            {
                return GarlaViaSpecie.Class;
            }
        }
    }
}
