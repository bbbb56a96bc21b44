/*
 * Canvas attributes for a GarlaViaPipeline object. They keep layout rectangles for a layer row, a
 * name row and a type row, and from these derive 50-unit tag areas, text field areas and a grid of
 * 24x24 type icon cells. Fifteen type icons load once into static coloured and gray arrays shared
 * by every instance. The indexer picks the coloured icon when the owner's TypeFilter bit for that
 * index is set. Two text input boxes edit the owner's LayerFilter and NameFilter, recording undo
 * and re-solving only when the text actually changes.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;

// Grasshopper Libraries
using Grasshopper.GUI.Base;
using Grasshopper.Kernel;

// Local Libraries
using Quavevia.Resources;

namespace Lands.Grasshopper.Parameters
{
    public partial class GarlaViaPipelineAttributes : GH_Attributes<GarlaViaPipeline>
    {
        /// <summary>
        /// Runs once before the first instance is created; leaving the arrays null is what tells
        /// the instance constructor to load the icons.
        /// </summary>
        static GarlaViaPipelineAttributes() {
            NumIcons = 15;
            TagWidth = 50;
            m_pBitmap_20x20 = null;
            m_pBitmapGray_20x20 = null;
        }

        public GarlaViaPipelineAttributes(GarlaViaPipeline pOwner) : base(pOwner) {
            // Only the first instance loads bitmaps; later instances reuse the static arrays. The
            // 15 names fill all NumIcons slots exactly, and a longer list would index past the
            // arrays.
            if (m_pBitmap_20x20 == null) {
                string[] lIconNames = {
                    "GarlaViaPlant", "GarlaViaPlantRow", "GarlaViaForest", "GarlaViaShrub", "GarlaViaParterre",
                    "GarlaViaPath", "GarlaViaTerrain", "GarlaViaSprinkler", "GarlaViaRow", "GarlaViaPipe",
                    "GarlaViaZone", "GarlaViaLibrary", "GarlaViaWall", "GarlaViaStair", "GarlaViaFence"
                };
                m_pBitmap_20x20 = new Bitmap[NumIcons];
                m_pBitmapGray_20x20 = new Bitmap[NumIcons];

                // coloured icons first, then the gray ones
                for (int i = 0; i < lIconNames.Length; i++) {
                    m_pBitmap_20x20[i] = Module1.svt(lIconNames[i] + "20");
                }
                for (int i = 0; i < lIconNames.Length; i++) {
                    m_pBitmapGray_20x20[i] = Module1.svt(lIconNames[i] + "20_Gray");
                }
            }
            // Regions start empty and the grid counts start at zero, so layout must set them
            // before these regions are used; GetTypeRegionField divides by m_IconsPerRow and
            // throws while it is still zero.
            m_titleRegion = RectangleF.Empty;
            m_layerRegion = RectangleF.Empty;
            m_nameRegion = RectangleF.Empty;
            m_typeRegion = RectangleF.Empty;
            m_IconsPerRow = 0;
            m_IconRows = 0;
        }

        public override void ExpireLayout() {
            base.ExpireLayout();
        }

        /// <summary>
        /// The tag is the left 50 units of the layer row, keeping that row's X, Y and height.
        /// </summary>
        private RectangleF LayerRegionTag {
            get {
                RectangleF lRect = m_layerRegion;
                lRect.Width = 50f;
                return lRect;
            }
        }

        /// <summary>
        /// The field is the rest of the layer row right of the 50-unit tag, narrowed by 3 units on
        /// each side. For example, a row at X=10 with width 200 gives a field at X=63 with width
        /// 144.
        /// </summary>
        private RectangleF LayerRegionField {
            get {
                RectangleF lRect = m_layerRegion;
                lRect.X = (float)(lRect.X + 50.0);
                lRect.Width = (float)(lRect.Width - 50.0);
                lRect.Inflate(-3f, 0f);
                return lRect;
            }
        }

        private RectangleF NameRegionTag {
            get {
                RectangleF lRect = m_nameRegion;
                lRect.Width = 50f;
                return lRect;
            }
        }

        /// <summary>
        /// Same split as the layer field, applied to the name row.
        /// </summary>
        private RectangleF NameRegionField {
            get {
                RectangleF lRect = m_nameRegion;
                lRect.X = (float)(lRect.X + 50.0);
                lRect.Width = (float)(lRect.Width - 50.0);
                lRect.Inflate(-3f, 0f);
                return lRect;
            }
        }

        private RectangleF TypeRegionTag {
            get {
                RectangleF lRect = m_typeRegion;
                lRect.Width = 50f;
                return lRect;
            }
        }

        /// <summary>
        /// Places icon cell index in a grid of 24x24 cells that starts 53 units right of and 3
        /// units above the type row origin, filling m_IconsPerRow cells left to right per row. For
        /// example, with 5 per row, index 7 is row 1, column 2, at X+101 and Y+21.
        /// </summary>
        private RectangleF GetTypeRegionField(int index) {
            RectangleF lRect = m_typeRegion;
            int lRow = index / m_IconsPerRow;
            int lColumn = index % m_IconsPerRow;
            lRect.X = (float)(lRect.X + 53.0);
            lRect.Y = (float)(lRect.Y - 3.0);
            lRect.Width = 24f;
            lRect.Height = 24f;
            lRect.X = (float)(lRect.X + (double)lColumn * lRect.Width);
            lRect.Y = (float)(lRect.Y + (double)lRow * lRect.Height);
            return lRect;
        }

        /// <summary>
        /// Tests bit index of the owner's TypeFilter. For example, a TypeFilter of 5 (bits 0 and 2)
        /// shows coloured icons for indices 0 and 2 and gray icons for all the others.
        /// </summary>
        [IndexerName("TypeBitmap")]
        private Bitmap this[int index] {
            get {
                int lMask = 1 << index;
                if ((Owner.TypeFilter & lMask) == lMask) {
                    return m_pBitmap_20x20[index];
                }
                return m_pBitmapGray_20x20[index];
            }
        }

        private partial class LayerInputBox : GH_TextBoxInputBase
        {
            /// <summary>
            /// Bounds are taken from LayerRegionField when the box is constructed, so the box
            /// covers the layer field as it was laid out at that moment.
            /// </summary>
            public LayerInputBox(GarlaViaPipelineAttributes pOwner) {
                m_pAtt = pOwner;
                Bounds = GH_Convert.ToRectangle(pOwner.LayerRegionField);
                Font = GH_FontServer.Console;
            }

            protected override void HandleTextInputAccepted(string pText) {
                // Unchanged text returns early, so no undo record or recompute happens. Otherwise
                // undo is recorded before the filter is assigned, so undo restores the old value,
                // and ExpireSolution(true) recomputes with the new filter.
                if (pText.CompareTo(m_pAtt.Owner.LayerFilter) == 0) {
                    return;
                }
                m_pAtt.Owner.RecordUndoEvent("Layer Filter");
                m_pAtt.Owner.LayerFilter = pText;
                m_pAtt.Owner.ExpireSolution(true);
            }
        }

        private partial class NameInputBox : GH_TextBoxInputBase
        {
            /// <summary>
            /// Like the layer box, but sized from NameRegionField at construction time.
            /// </summary>
            public NameInputBox(GarlaViaPipelineAttributes pOwner) {
                m_pAtt = pOwner;
                Bounds = GH_Convert.ToRectangle(pOwner.NameRegionField);
                Font = GH_FontServer.Console;
            }

            protected override void HandleTextInputAccepted(string pText) {
                // Same order as the layer box: skip unchanged text, record undo, assign
                // NameFilter, then expire the solution.
                if (pText.CompareTo(m_pAtt.Owner.NameFilter) == 0) {
                    return;
                }
                m_pAtt.Owner.RecordUndoEvent("Name Filter");
                m_pAtt.Owner.NameFilter = pText;
                m_pAtt.Owner.ExpireSolution(true);
            }
        }
    }
}
