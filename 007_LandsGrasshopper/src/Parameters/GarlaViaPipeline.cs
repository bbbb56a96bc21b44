/*
 * Holds TB_Entity items in a Grasshopper parameter that also draws them in the viewport, and
 * narrows them with a layer filter, a name filter and a 15-bit type mask. The three filters
 * persist through Write/Read and are edited from the context menu or the custom canvas box. While
 * the parameter sits in a document unlocked, it listens to Rhino events: object add, delete,
 * undelete and attribute changes only set m_expired when IsRelevantObject accepts the object, and
 * the end of an undo record, undo or redo then expires the solution. Layer-table changes and full
 * document opens expire it directly. A second parameter class gives a sprinkler block type its own
 * GUID and icon.
 */
using System;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Windows.Forms;

using Grasshopper.Kernel;
using Rhino.Geometry;
using Rhino.Display;
using GH_IO.Serialization;
using Quavevia.Grasshopper.Types;

using Rhino;
using Rhino.Commands;
using Rhino.DocObjects;

namespace Lands.Grasshopper.Parameters
{
    public partial class GarlaViaPipeline : GH_Param<TB_Entity>, IGH_PreviewObject
    {
        /// <summary>
        /// Backing field for Hidden, the preview visibility flag that IGH_PreviewObject asks for.
        /// </summary>
        bool m_isHidden;
        /// <summary>
        /// Set when a relevant model change or a filter toggle is seen, so later events skip their
        /// checks until the data is collected again, which clears it.
        /// </summary>
        bool m_expired;

        /// <summary>
        /// Bit mask of selected entity types: bit i (value 1 &lt;&lt; i) belongs to the i-th click
        /// handler, the i-th menu item and the i-th icon, so 15 bits, 1 through 16384, are in use.
        /// </summary>
        int m_typeFilter;
        /// <summary>
        /// Layer filter text, saved under "LayerFilter" and replaced through the layer text box on
        /// the canvas.
        /// </summary>
        string m_pLayerFilter;
        string m_pNameFilter;

        public override Guid ComponentGuid
        {
            get
            {
                // Grasshopper identifies the parameter type by this GUID in saved definitions, so
                // it has to stay fixed.
                return new Guid("{571C4C7C-D588-4AC2-ACBF-FEC83B539255}");
            }
        }

        // READ & WRITE ###############################################################################

        public override bool Write(GH_IWriter pWriter)
        {
            // The base data is written first; if that fails, false is returned and none of the
            // filters are written.
            if (base.Write(pWriter) == false)
            {
                return false;
            }

            // These keys have to match the ones Read asks for.
            pWriter.SetInt32("TypeFilter", m_typeFilter);
            pWriter.SetString("LayerFilter", m_pLayerFilter);
            pWriter.SetString("NameFilter", m_pNameFilter);

            return true;
        }

        public override bool Read(GH_IReader pReader)
        {
            if (base.Read(pReader) == false)
            {
                return false;
            }

            // Reads the same three keys Write stores, restoring the mask and both filter strings.
            m_typeFilter = pReader.GetInt32("TypeFilter");
            m_pLayerFilter = pReader.GetString("LayerFilter");
            m_pNameFilter = pReader.GetString("NameFilter");
            return true;
        }

        // ATTRIBUTES ###########################################################################

        public override void CreateAttributes()
        {
            // The custom attributes draw the filter box and read the filter values back from this
            // owner on every layout.
            m_attributes = new GarlaViaPipelineAttributes(this);
        }

        /// <summary>
        /// Flips the given bits: when all of them are already set they are cleared, otherwise all
        /// are set. With a mask of 5, toggling 4 gives 1 and toggling 2 gives 7. The parameter is
        /// then marked expired and the solution recomputed.
        /// </summary>
        public void ToggleTypeFilter(int filter)
        {
            if ((m_typeFilter & filter) == filter)
            {
                m_typeFilter &= ~filter;
            }
            else
            {
                m_typeFilter |= filter;
            }

            m_expired = true;
            ExpireSolution(true);
        }

        /// <summary>
        /// Setting this does not expire the solution; the text box that sets it calls
        /// ExpireSolution itself.
        /// </summary>
        public string LayerFilter
        {
            get
            {
                return m_pLayerFilter;
            }
            set
            {
                m_pLayerFilter = value;
            }
        }

        public string NameFilter
        {
            get
            {
                return m_pNameFilter;
            }
            set
            {
                m_pNameFilter = value;
            }
        }

        /// <summary>
        /// Read-only; the mask changes only through ToggleTypeFilter or Read.
        /// </summary>
        public int TypeFilter
        {
            get
            {
                return m_typeFilter;
            }
        }

        public virtual bool Hidden
        {
            get
            {
                return m_isHidden;
            }
            set
            {
                m_isHidden = value;
            }
        }

        public virtual bool IsPreviewCapable
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Preview drawing and the clipping box are handed to the standard GH_Param preview
        /// helpers.
        /// </summary>
        public virtual void DrawViewportWires(IGH_PreviewArgs args)
        {
            Preview_DrawWires(args);
        }

        public virtual void DrawViewportMeshes(IGH_PreviewArgs args)
        {
            Preview_DrawMeshes(args);
        }

        public virtual BoundingBox ClippingBox
        {
            get
            {
                return Preview_ComputeClippingBox();
            }
        }

        protected override Bitmap Icon
        {
            get
            {
                System.Drawing.Bitmap pBitmap = Module1.GetResourceBitmap("GarlaViaPipeline");
                GC.KeepAlive(this);
                return pBitmap;
            }
        }

        /// <summary>
        /// Each handler toggles one bit, and its position in the handler array of
        /// AppendAdditionalMenuItems has to equal that bit's exponent, here 1 &lt;&lt; 0.
        /// </summary>
        void OnClickPlants(Object sender, EventArgs e)
        {
            ToggleTypeFilter(1);
        }

        void OnClickPlantRows(Object sender, EventArgs e)
        {
            ToggleTypeFilter(2);
        }

        void OnClickForest(Object sender, EventArgs e)
        {
            ToggleTypeFilter(4);
        }

        void OnClickShrubs(Object sender, EventArgs e)
        {
            ToggleTypeFilter(8);
        }

        void OnClickGroundcovers(Object sender, EventArgs e)
        {
            ToggleTypeFilter(16);
        }

        void OnClickPaths(Object sender, EventArgs e)
        {
            ToggleTypeFilter(32);
        }
        
        void OnClickTerrains(Object sender, EventArgs e)
        {
            ToggleTypeFilter(64);
        }

        void OnClickSprinklers(Object sender, EventArgs e)
        {
            ToggleTypeFilter(128);
        }

        void OnClickRow(Object sender, EventArgs e)
        {
            ToggleTypeFilter(256);
        }

        void OnClickPipe(Object sender, EventArgs e)
        {
            ToggleTypeFilter(512);
        }

        void OnClickZone(Object sender, EventArgs e)
        {
            ToggleTypeFilter(1024);
        }

        void OnClickUrbanFurniture(Object sender, EventArgs e)
        {
            ToggleTypeFilter(2048);
        }

        void OnClickWall(Object sender, EventArgs e)
        {
            ToggleTypeFilter(4096);
        }
        void OnClickStair(Object sender, EventArgs e)
        {
            ToggleTypeFilter(8192);
        }
        void OnClickFence(Object sender, EventArgs e)
        {
            ToggleTypeFilter(16384);
        }



        // One item per type handler, in bit order, named after its handler and checked while its bit is set.
        public override void AppendAdditionalMenuItems(ToolStripDropDown menu)
        {
            base.AppendAdditionalMenuItems(menu);
            // Array order fixes the bit: OnClickPipe sits at index 9, and 1 << 9 is 512, the value
            // it toggles. Renaming a handler changes its menu label.
            EventHandler[] pHandlers = { OnClickPlants, OnClickPlantRows, OnClickForest, OnClickShrubs, OnClickGroundcovers, OnClickPaths, OnClickTerrains, OnClickSprinklers,
                OnClickRow, OnClickPipe, OnClickZone, OnClickUrbanFurniture, OnClickWall, OnClickStair, OnClickFence };
            Menu_AppendSeparator(menu);
            // The label is the method name with the "OnClick" prefix removed, for example
            // "UrbanFurniture"; the item is checked when bit i is set.
            for (int i = 0; i < pHandlers.Length; i++)
                Menu_AppendItem(menu, pHandlers[i].Method.Name.Substring("OnClick".Length), pHandlers[i], true, (m_typeFilter & (1 << i)) != 0);
        }

        /// <summary>
        /// Reference and merge opens return early, so only a full document open expires the
        /// solution.
        /// </summary>
        void OnEndOpenDocument(Object sender, DocumentOpenEventArgs e)
        {
            if (e.Reference)
            {
                GC.KeepAlive(this);
                return;
            }

            // Ignore merging
            if (e.Merge)
            {
                GC.KeepAlive(this);
                return;
            }

            ExpireSolution(true);
        }

        /// <summary>
        /// Acts only when an undo record, undo or redo ends and an object handler has already set
        /// m_expired, so a batch of object changes causes one recompute.
        /// </summary>
        void OnUndoRedo(Object sender, UndoRedoEventArgs e)
        {
            GH_Document pDoc = null;

            if ((e.IsEndRecording || e.IsEndUndo || e.IsEndRedo))
            {
                if (m_expired)
                {
                    pDoc = OnPingDocument();
                    // With no owning Grasshopper document, there is nothing to expire.
                    if (pDoc == null)
                    {
                        return;
                    }
                    // During PreProcess the call returns without expiring, and m_expired stays
                    // set.
                    if (pDoc.SolutionState == GH_ProcessStep.PreProcess)
                    {
                        GC.KeepAlive(this);
                        return;
                    }

                    // Solution is not running, we can expire right away
                    ExpireSolution(true);
                }
            }
        }

        /// <summary>
        /// The object handlers only set m_expired; the recompute waits for OnUndoRedo. Once the
        /// flag is set, later events skip the IsRelevantObject check.
        /// </summary>
        void OnObjectAdded(Object sender, RhinoObjectEventArgs e)
        {
            if (m_expired)
            {
                return;
            }

            if (IsRelevantObject(e.TheObject))
            {
                m_expired = true;
            }
        }

        void OnObjectDeleted(Object sender, RhinoObjectEventArgs e)
        {
            if (m_expired)
            {
                return;
            }

            if (IsRelevantObject(e.TheObject))
            {
                m_expired = true;
            }
        }

        void OnObjectUnDeleted(Object sender, RhinoObjectEventArgs e)
        {
            if (m_expired)
            {
                return;
            }


            if (IsRelevantObject(e.TheObject))
            {
                m_expired = true;
            }
        }

        /// <summary>
        /// The event carries only attributes, so the object is looked up by their ObjectId in the
        /// active Rhino document; with no document or no such object nothing changes.
        /// </summary>
        void OnObjectAttributesChanged(Object sender, RhinoModifyObjectAttributesEventArgs e)
        {
            RhinoObject pObj = null;
            RhinoDoc pRhinoDoc = null;


            if (m_expired)
            {
                return;
            }

            pRhinoDoc = RhinoDoc.ActiveDoc;
            if (pRhinoDoc == null)
            {
                GC.KeepAlive(this);
                return;
            }
            pObj = pRhinoDoc.Objects.Find(e.NewAttributes.ObjectId);
            if (pObj == null)
            {
                GC.KeepAlive(this);
                return;
            }

            if (IsRelevantObject(pObj))
            {
                m_expired = true;
            }
        }

        /// <summary>
        /// Any layer-table event expires the solution at once, without checking m_expired or which
        /// layer changed.
        /// </summary>
        void OnLayerChanged(Object sender, LayerTableEventArgs e)
        {
            ExpireSolution(true);
        }

        // Handlers: Rhino

        public override bool Locked
        {
            get
            {
                return base.Locked;
            }
            set
            {
                // Setting the same value does nothing, so handlers are not removed or added twice.
                // Locking detaches the Rhino event handlers and unlocking attaches them, before
                // the base value changes.
                if (base.Locked == value)
                {
                    return;
                }

                if (value == true)
                {
                    RemoveHandlers();
                }
                else
                {
                    AddHandlers();
                }
                base.Locked = value;
            }
        }

        /// <summary>
        /// Subscribes to Rhino events only when the parameter is unlocked on arrival.
        /// </summary>
        public override void AddedToDocument(GH_Document pDocument)
        {
            base.AddedToDocument(pDocument);

            if (Locked == true)
            {
                RemoveHandlers();
            }
            else
            {
                AddHandlers();
            }

        }

        public override void RemovedFromDocument(GH_Document pDocument)
        {
            // Handlers are detached before the base removal so no Rhino event reaches a parameter
            // outside a document.
            RemoveHandlers();
            base.RemovedFromDocument(pDocument);
        }

        public void AddHandlers()
        {
            // Removing first keeps repeated calls from subscribing twice; removing a handler that
            // is not attached leaves a C# event unchanged.
            RemoveHandlers();

            RhinoDoc.EndOpenDocument += OnEndOpenDocument;
            Command.UndoRedo += OnUndoRedo;

            RhinoDoc.AddRhinoObject += OnObjectAdded;
            RhinoDoc.DeleteRhinoObject += OnObjectDeleted;
            RhinoDoc.UndeleteRhinoObject += OnObjectUnDeleted;
            RhinoDoc.ModifyObjectAttributes += OnObjectAttributesChanged;
            RhinoDoc.LayerTableEvent += OnLayerChanged;
        }

        public void RemoveHandlers()
        {
            RhinoDoc.EndOpenDocument -= OnEndOpenDocument;
            Command.UndoRedo -= OnUndoRedo;

            RhinoDoc.AddRhinoObject -= OnObjectAdded;
            RhinoDoc.DeleteRhinoObject -= OnObjectDeleted;
            RhinoDoc.UndeleteRhinoObject -= OnObjectUnDeleted;
            RhinoDoc.ModifyObjectAttributes -= OnObjectAttributesChanged;
            RhinoDoc.LayerTableEvent -= OnLayerChanged;
        }
    }


    public partial class GarlaViaPipelineAttributes : GH_Attributes<GarlaViaPipeline>
    {
        /// <summary>
        /// Width of the label column on the left of each row; fields and icons start right of it.
        /// </summary>
        static int TagWidth = 50;
        /// <summary>
        /// Has to match the length of both bitmap arrays and the number of type bits.
        /// </summary>
        static int NumIcons = 15;

        RectangleF m_titleRegion;
        RectangleF m_layerRegion;
        RectangleF m_nameRegion;
        RectangleF m_typeRegion;
        /// <summary>
        /// Set by Layout from the box width; TypeRegionField divides by m_IconsPerRow, so Layout
        /// has to run before any icon cell is computed.
        /// </summary>
        int m_IconsPerRow;
        int m_IconRows;

        static Font m_Font;
        static Font m_ItalicFont;

        /// <summary>
        /// Shared by all instances and loaded by the first constructor; index i is the icon for bit
        /// 1 &lt;&lt; i, in color in this array and in gray in the other.
        /// </summary>
        static Bitmap[] m_pBitmap_20x20 = null;
        static Bitmap[] m_pBitmapGray_20x20 = null;


        public GarlaViaPipelineAttributes(GarlaViaPipeline pOwner)
            : base(pOwner)
        {
            // Only the first instance to be built loads the bitmaps.
            if (m_pBitmap_20x20 == null)
            {
                m_pBitmap_20x20 = new Bitmap[15];
                m_pBitmapGray_20x20 = new Bitmap[15];

                m_pBitmap_20x20[0] = Module1.GetResourceBitmap("GarlaViaPlant20");
                m_pBitmap_20x20[1] = Module1.GetResourceBitmap("GarlaViaPlantRow20");
                m_pBitmap_20x20[2] = Module1.GetResourceBitmap("GarlaViaForest20");
                m_pBitmap_20x20[3] = Module1.GetResourceBitmap("GarlaViaShrub20");
                m_pBitmap_20x20[4] = Module1.GetResourceBitmap("GarlaViaParterre20");
                m_pBitmap_20x20[5] = Module1.GetResourceBitmap("GarlaViaPath20");
                m_pBitmap_20x20[6] = Module1.GetResourceBitmap("GarlaViaTerrain20");
                m_pBitmap_20x20[7] = Module1.GetResourceBitmap("GarlaViaSprinkler20");
                m_pBitmap_20x20[8] = Module1.GetResourceBitmap("GarlaViaRow20");
                m_pBitmap_20x20[9] = Module1.GetResourceBitmap("GarlaViaPipe20");
                m_pBitmap_20x20[10] = Module1.GetResourceBitmap("GarlaViaZone20");
                // Index 11 pairs with OnClickUrbanFurniture, bit 2048.
                m_pBitmap_20x20[11] = Module1.GetResourceBitmap("GarlaViaLibrary20");
                m_pBitmap_20x20[12] = Module1.GetResourceBitmap("GarlaViaWall20");
                m_pBitmap_20x20[13] = Module1.GetResourceBitmap("GarlaViaStair20");
                m_pBitmap_20x20[14] = Module1.GetResourceBitmap("GarlaViaFence20");

                m_pBitmapGray_20x20[0] = Module1.GetResourceBitmap("GarlaViaPlant20_Gray");
                m_pBitmapGray_20x20[1] = Module1.GetResourceBitmap("GarlaViaPlantRow20_Gray");
                m_pBitmapGray_20x20[2] = Module1.GetResourceBitmap("GarlaViaForest20_Gray");
                m_pBitmapGray_20x20[3] = Module1.GetResourceBitmap("GarlaViaShrub20_Gray");
                m_pBitmapGray_20x20[4] = Module1.GetResourceBitmap("GarlaViaParterre20_Gray");
                m_pBitmapGray_20x20[5] = Module1.GetResourceBitmap("GarlaViaPath20_Gray");
                m_pBitmapGray_20x20[6] = Module1.GetResourceBitmap("GarlaViaTerrain20_Gray");
                m_pBitmapGray_20x20[7] = Module1.GetResourceBitmap("GarlaViaSprinkler20_Gray");
                m_pBitmapGray_20x20[8] = Module1.GetResourceBitmap("GarlaViaRow20_Gray");
                m_pBitmapGray_20x20[9] = Module1.GetResourceBitmap("GarlaViaPipe20_Gray");
                m_pBitmapGray_20x20[10] = Module1.GetResourceBitmap("GarlaViaZone20_Gray");
                m_pBitmapGray_20x20[11] = Module1.GetResourceBitmap("GarlaViaLibrary20_Gray");
                m_pBitmapGray_20x20[12] = Module1.GetResourceBitmap("GarlaViaWall20_Gray");
                m_pBitmapGray_20x20[13] = Module1.GetResourceBitmap("GarlaViaStair20_Gray");
                m_pBitmapGray_20x20[14] = Module1.GetResourceBitmap("GarlaViaFence20_Gray");
            }

            m_titleRegion = RectangleF.Empty;
            m_layerRegion = RectangleF.Empty;
            m_nameRegion = RectangleF.Empty;
            m_typeRegion = RectangleF.Empty;
            m_IconsPerRow = 0;
            m_IconRows = 0;
        }

        public override void ExpireLayout()
        {
            base.ExpireLayout();
        }

        // LAYOUT ##############################################################################

        protected override void Layout()
        {

            // The width starts at 50 and grows to fit the nickname, and each filter text plus the
            // 50-pixel tag column.
            int W = 50;
            if (true)
            {
                W = Math.Max(W, GH_FontServer.StringWidth(Owner.NickName, GH_FontServer.Standard));
                W = Math.Max(W, GH_FontServer.StringWidth(Owner.LayerFilter, GH_FontServer.StandardItalic) + 50);
                W = Math.Max(W, GH_FontServer.StringWidth(Owner.NameFilter, GH_FontServer.StandardItalic) + 50);
            }

            // Enforces room for at least four 24-pixel icons beside the tag, so the minimum width
            // is 50 + 96 = 146.
            W = Math.Max(W, (TagWidth + 4 * (24)));
            int H = 80;
            int division = (W - TagWidth);

            // At W = 146, division is 96, which gives 4 icons per row; 15 / 4 is 3 with 3 left
            // over, so 4 rows.
            m_IconsPerRow = (division / 24);
            m_IconRows = (NumIcons / m_IconsPerRow);
            if ((NumIcons % m_IconsPerRow) > 0)
            {
                m_IconRows++;
            }

            // The base height of 80 fits one icon row; each extra row adds 24, so 4 rows give 80 +
            // 72 = 152.
            H += (m_IconRows - 1) * 24;

            // The box is 10 pixels wider than the computed width W.
            Bounds = new RectangleF(Pivot, new SizeF(W + 10, H));

            float x = Bounds.X;

            // Title, layer and name rows are 20 pixels each, stacked from the top; the type region
            // takes the remaining H - 60.
            m_titleRegion = new RectangleF(x, Bounds.Y, Bounds.Width, 20);
            m_layerRegion = new RectangleF(x, m_titleRegion.Bottom, Bounds.Width, 20);
            m_nameRegion = new RectangleF(x, m_layerRegion.Bottom, Bounds.Width, 20);
            m_typeRegion = new RectangleF(x, m_nameRegion.Bottom, Bounds.Width, H - 60);
        }

        /// <summary>
        /// The tag is the left 50 pixels of the layer row; LayerRegionField is the rest, inset 3
        /// pixels on each side.
        /// </summary>
        RectangleF LayerRegionTag
        {
            get
            {
                RectangleF rc = m_layerRegion;

                rc.Width = 50;

                return rc;
            }
        }
        RectangleF LayerRegionField
        {
            get
            {
                RectangleF rc = m_layerRegion;

                rc.X += 50;
                rc.Width -= 50;
                rc.Inflate(-3, 0);

                return rc;
            }
        }

        RectangleF NameRegionTag
        {
            get
            {
                RectangleF rc = m_nameRegion;

                rc.Width = 50;

                return rc;
            }
        }
        RectangleF NameRegionField
        {
            get
            {
                RectangleF rc = m_nameRegion;

                rc.X += 50;
                rc.Width -= 50;
                rc.Inflate(-3, 0);

                return rc;
            }
        }


        RectangleF TypeRegionTag
        {
            get
            {
                RectangleF rc = m_typeRegion;

                rc.Width = 50;

                return rc;
            }
        }

        /// <summary>
        /// Cell of icon index in a 24x24 grid that starts 53 pixels right of the region and 3
        /// pixels above it. With 4 icons per row, index 9 is row 2, column 1, so it sits at x + 53
        /// + 24 and y - 3 + 48.
        /// </summary>
        RectangleF TypeRegionField(int index)
        {
            RectangleF rc = m_typeRegion;

            int row = index / m_IconsPerRow;
            int col = index % m_IconsPerRow;

            rc.X += 53;
            rc.Y -= 3;
            rc.Width = 24;
            rc.Height = 24;

            rc.X += col * rc.Width;
            rc.Y += row * rc.Height;

            return rc;
        }

        [System.Runtime.CompilerServices.IndexerName("TypeBitmap")]
        Bitmap this[int index]
        {
            get
            {
                // iGray is true when the type's bit is set, and in that case the colored bitmap is
                // returned; unset bits show the gray one.
                bool iGray = ((Owner.TypeFilter & (1 << index)) == (1 << index));

                if (iGray == true)
                {
                    return m_pBitmap_20x20[index];
                }
                return m_pBitmapGray_20x20[index];
            }
        }

        /// <summary>
        /// Text box laid over the layer field; its bounds are taken from LayerRegionField when it
        /// is built.
        /// </summary>
        private class LayerInputBox : global::Grasshopper.GUI.Base.GH_TextBoxInputBase
        {
            private GarlaViaPipelineAttributes m_pAtt;

            public LayerInputBox(GarlaViaPipelineAttributes pOwner)
            {
                m_pAtt = pOwner;
                this.Bounds = GH_Convert.ToRectangle(pOwner.LayerRegionField);
                this.Font = GH_FontServer.Console;
            }

            protected override void HandleTextInputAccepted(string pText)
            {
                // Accepting text equal to the current filter changes nothing and records no undo.
                if (pText.CompareTo(m_pAtt.Owner.LayerFilter) == 0)
                {
                    return;
                }
                // The undo event is recorded before the filter changes, so undo restores the
                // previous text.
                Guid pEventKey = this.m_pAtt.Owner.RecordUndoEvent("Layer Filter");

                m_pAtt.Owner.LayerFilter = pText;
                // The filter setter does not recompute, so the solution is expired here.
                m_pAtt.Owner.ExpireSolution(true);
            }
        }
        /// <summary>
        /// Works the same as LayerInputBox, but for the name filter and NameRegionField.
        /// </summary>
        private class NameInputBox : global::Grasshopper.GUI.Base.GH_TextBoxInputBase
        {
            private GarlaViaPipelineAttributes m_pAtt;

            public NameInputBox(GarlaViaPipelineAttributes pOwner)
            {
                m_pAtt = pOwner;
                this.Bounds = GH_Convert.ToRectangle(pOwner.NameRegionField);
                this.Font = GH_FontServer.Console;
            }

            protected override void HandleTextInputAccepted(string pText)
            {
                if (pText.CompareTo(m_pAtt.Owner.NameFilter) == 0)
                {
                    return;
                }
                Guid pEventKey = this.m_pAtt.Owner.RecordUndoEvent("Name Filter");

                m_pAtt.Owner.NameFilter = pText;
                m_pAtt.Owner.ExpireSolution(true);
            }
        }
    }

    /// <summary>
    /// Adds only its own GUID and icon to TB_BlockParam.
    /// </summary>
    public class GarlaViaSprinklerBlockParam : Quavevia.Grasshopper.TB_BlockParam
    {
        public override Guid ComponentGuid
        {
            get
            {
                return new Guid("{3AEA7084-34B1-4BE2-8B9B-C21F8E4B10D7}");
            }
        }

        protected override Bitmap Icon
        {
            get
            {
                System.Drawing.Bitmap pBitmap = Module1.GetResourceBitmap("GarlaViaSprinklerBlock");
                GC.KeepAlive(this);
                return pBitmap;
            }
        }

    }

}
