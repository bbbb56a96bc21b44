using System;
using System.Collections.Generic;

using Grasshopper.GUI;
using Grasshopper.GUI.Base;
using Grasshopper.GUI.Canvas;
using Grasshopper.Kernel;
using Lands.Grasshopper.Types;

using Rhino;
using Rhino.DocObjects;

namespace Lands.Grasshopper.Parameters
{
    public partial class GarlaViaPipeline
    {
        public GarlaViaPipeline() : base(new GH_InstanceDescription("GarlaViaPipeline", "GarlaViaPipeline", "GarlaViaPipeline", "Params", "Landscaping objects"), GH_ParamAccess.list) { }

        static bool IsRelevantObject(RhinoObject pObject)
        {
            return GarlaViaObject.IsRelevantObject(pObject);
        }

        // An empty filter lets every layer or name through; otherwise the text must match it.
        static bool Matches(string pFilter, string pText)
        {
            return string.IsNullOrEmpty(pFilter) || string.Equals(pFilter, pText, StringComparison.OrdinalIgnoreCase);
        }

        // The landscape type of each type bit, from bit 0 (plants); urban furniture, walls, stairs and
        // fences have no landscape type here.
        static readonly Type[] s_pTypes = { typeof(GarlaViaPlant), typeof(GarlaViaPlantRow), typeof(GarlaViaForest), typeof(GarlaViaShrub), typeof(GarlaViaParterre),
            typeof(GarlaViaPath), typeof(GarlaViaTerrain), typeof(GarlaViaSprinkler), typeof(GarlaViaRow), typeof(GarlaViaPipe), typeof(GarlaViaZone) };

        // No type selected lets every type through; otherwise the object's type bit must be set.
        static bool MatchesType(int pFilter, GarlaViaObject pObject)
        {
            int i = Array.IndexOf(s_pTypes, pObject.GetType());
            return pFilter == 0 || (i >= 0 && (pFilter & (1 << i)) != 0);
        }

        // The landscape objects of the active document of the filtered types whose document objects lie
        // on the filtered layer and carry the filtered name, each once, referencing its first such object.
        protected override void CollectVolatileData_Custom()
        {
            m_expired = false;
            RhinoDoc pDoc = RhinoDoc.ActiveDoc;
            if (pDoc == null)
                return;
            HashSet<GarlaViaObject> pSeen = new HashSet<GarlaViaObject>();
            foreach (RhinoObject pObj in pDoc.Objects)
            {
                if (!IsRelevantObject(pObj) || !Matches(m_pLayerFilter, pDoc.Layers[pObj.Attributes.LayerIndex].Name) || !Matches(m_pNameFilter, pObj.Attributes.Name))
                    continue;
                TbDbObjectId pId = Module1.FindLandsObject(pObj.Id);
                if (!MatchesType(m_typeFilter, Module1.GetLandsObject(pId)) || !pSeen.Add(Module1.GetLandsObject(pId)))
                    continue;
                GarlaViaObject pItem = GarlaViaObject.CreateLandsObject(pId);
                pItem.ReferenceID = pObj.Id;
                m_data.Append(pItem);
            }
        }
    }

    public partial class GarlaViaPipelineAttributes
    {
        // A double click on the layer or name field opens that field's text box over it.
        public override GH_ObjectResponse RespondToMouseDoubleClick(GH_Canvas sender, GH_CanvasMouseEvent e)
        {
            bool bLayer = LayerRegionField.Contains(e.CanvasLocation);
            if (!bLayer && !NameRegionField.Contains(e.CanvasLocation))
                return base.RespondToMouseDoubleClick(sender, e);
            GH_TextBoxInputBase pBox = bLayer ? (GH_TextBoxInputBase)new LayerInputBox(this) : new NameInputBox(this);
            pBox.ShowTextInputBox(sender, bLayer ? Owner.LayerFilter : Owner.NameFilter, true, true, sender.Viewport.XFormMatrix(GH_Viewport.GH_DisplayMatrix.CanvasToControl));
            return GH_ObjectResponse.Handled;
        }
    }
}
