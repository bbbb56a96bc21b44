using System;
using Grasshopper.Kernel;
using Quavevia.Grasshopper.Types;
using Rhino;
using Rhino.Geometry;
using Rhino.DocObjects;
using System.Drawing;
using System.Collections.Generic;

namespace Quavevia.Grasshopper
{
	/// <summary>
	/// Represents a Rhino geometry block instance.
	/// </summary>
	public class TB_BlockReferenceParam : TB_PersistentGeometryParam<TB_BlockReference>, IGH_PreviewObject, IGH_BakeAwareObject
	{
		/// <inheritdoc/>
		public TB_BlockReferenceParam() : base(
			new GH_InstanceDescription(
				"Block Instance", "BlockInst",
				"Represents a Rhino geometry block instance.",
				"Params", "Geometry" ), false )
		{
			// If setting up the preview state throws, the base is disposed before the exception
			// leaves the constructor.
			bool hasInitBeenCalled = false;
			try
			{
				mIsHidden = false;
				hasInitBeenCalled = true;
			}
			finally
			{
				if ( !hasInitBeenCalled )
					base.Dispose( true );
			}
		}

		/// <summary>
		/// The GUID identifies this param type in saved definitions, so changing it breaks loading
		/// of existing files.
		/// </summary>
		public override Guid ComponentGuid
		{
			get { return new Guid( "{6F6F943B-D975-4C86-8B80-7E1C0891415B}" ); }
		}

		protected override Bitmap Icon
		{
			get { return (Bitmap)LocalizedResources.ResourceManager.GetObject( "BlockReferenceParam" ); }
		}

		#region IGH_PreviewObject

		private bool mIsHidden;

		/// <inheritdoc/>
		public virtual bool Hidden { get => mIsHidden; set => mIsHidden = value; }

		/// <inheritdoc/>
		public virtual bool IsPreviewCapable => true;

		/// <inheritdoc/>
		public virtual void DrawViewportWires( IGH_PreviewArgs args )
		{
			Preview_DrawWires( args );
		}

		/// <inheritdoc/>
		public virtual void DrawViewportMeshes( IGH_PreviewArgs args )
		{
			Preview_DrawMeshes( args );
		}

		/// <inheritdoc/>
		public virtual BoundingBox ClippingBox => Preview_ComputeClippingBox();

		/// <summary>
		/// Gets a value indicating whether or not this object supports BakeGeometry.
		/// </summary>
		public virtual bool IsBakeCapable => (m_data != null && !m_data.IsEmpty);

		/// <summary>
		/// Converts Geometry in this Param to native Rhino document geometry.
		/// </summary>
		/// <param name="pDoc"> The document that is being baken.</param>
		/// <param name="pObjectAttribs"> Attributes to assign to each new object added to the <see cref="RhinoDoc.Objects"/> table.</param>
		/// <param name="pObjectIds"> List of new object guids is appended to this list.</param>
		public virtual void BakeGeometry( RhinoDoc pDoc, ObjectAttributes pObjectAttribs, List<Guid> pObjectIds )
		{
			// Null attributes fall back to the document defaults, so every baked instance gets a
			// valid attribute set.
			if ( pObjectAttribs == null )
				pObjectAttribs = pDoc.CreateDefaultAttributes();

			// Items that are null or fail to bake are skipped, so the id list may be shorter than
			// the data count.
			foreach ( IGH_BakeAwareData bad in m_data )
			{
				if ( bad == null )
					continue;

				Guid objId;
				if ( bad.BakeGeometry( pDoc, pObjectAttribs, out objId ) )
				{
					pObjectIds.Add( objId );
				}
			}
		}

		/// <summary>
		/// Converts Geometry in this Param to native Rhino document geometry.
		/// </summary>
		/// <param name="pDoc"> The document that is being baken.</param>
		/// <param name="pObjectIds"> List of new object guids is appended to this list.</param>
		public virtual void BakeGeometry( RhinoDoc pDoc, List<Guid> pObjectIds )
		{
			BakeGeometry( pDoc, null, pObjectIds );
		}

		#endregion // IGH_PreviewObject
	}
}
