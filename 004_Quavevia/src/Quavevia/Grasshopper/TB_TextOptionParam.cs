/*
 * Registers a persistent Grasshopper parameter that holds text style options, with a fixed
 * component id and an icon from localized resources.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Drawing;
using GH_IO.Serialization;
using Grasshopper.Kernel.Types;
using Grasshopper.Kernel;
using Quavevia.Grasshopper.Types;

namespace Quavevia.Grasshopper
{
    public class TB_TextOptionParam : TB_PersistentParam<Quavevia.Grasshopper.Types.TB_TextOption>
    {
        public TB_TextOptionParam() : base(new GH_InstanceDescription("Text Style", "TextSty", "Represents a list of text styles.", "Params", "Geometry"), false) { }
        /// <summary>
        /// Grasshopper uses this id to find the parameter in saved definitions, so changing it
        /// stops existing files from loading it.
        /// </summary>
        public override Guid ComponentGuid
        {
            get
            {
                // DD0A6F90-1B47-45C3-BBDC-CDB0D7AE6249
                return new Guid("{DD0A6F90-1B47-45C3-BBDC-CDB0D7AE6249}");
            }
        }

        protected override Bitmap Icon {
            // If the resource entry is missing, the cast of null gives a null icon.
            get { Bitmap bmp = (Bitmap)LocalizedResources.ResourceManager.GetObject("TextOptionParam"); GC.KeepAlive(this); return bmp; }
        }
    }
}
