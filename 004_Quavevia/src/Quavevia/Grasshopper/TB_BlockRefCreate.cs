/*
 * Grasshopper component that builds one TB_BlockReference from a block definition, an insertion
 * point, a normal, a rotation angle and a scale vector. Every input except the block is registered
 * with a default: the origin, the Z axis, zero rotation and unit scale. So a connected block alone
 * yields an instance at the origin. SolveInstance reads the inputs in order and returns at the
 * first one that fails, which leaves the output unset.
 */
using System;
using Grasshopper.Kernel;
using Rhino.Geometry;
using Quavevia.Grasshopper.Types;
using System.Drawing;

namespace Quavevia.Grasshopper
{
	public class TB_BlockRefCreate : TB_BakeComponent
	{
		/// <inheritdoc/>
		public TB_BlockRefCreate() : base(
			"Block Instance", "BlockInst",
			"Create a new block instance.",
			"VisualARQ", "D.Generics" )
		{
		}

		public override Guid ComponentGuid
		{
			// Grasshopper identifies the component by this GUID in saved documents, so changing it
			// stops existing files from finding it.
			get { return new Guid( "{1D7EDAC3-7F76-4692-945E-8E44A29FA55B}" ); }
		}

		#region Input/Output

		protected override void RegisterInputParams( GH_Component.GH_InputParamManager pManager )
		{
			pManager.AddParameter( new TB_BlockParam(), "Block", "B",
				"Input block definition", GH_ParamAccess.item );
			Point3d defaultPt = new Point3d(0,0,0);
			pManager.AddPointParameter( "Point", "P", "Insertion point", GH_ParamAccess.item, defaultPt );
			Vector3d defaultNrm = Vector3d.ZAxis;
			pManager.AddVectorParameter( "Normal", "N", "Block normal", GH_ParamAccess.item, defaultNrm );
			pManager.AddAngleParameter( "Rotation", "R", "Block rotation in radians", GH_ParamAccess.item, 0.0 );
			Vector3d defaultScale = new Vector3d(1,1,1);
			pManager.AddVectorParameter( "Scale", "S", "Block scale", GH_ParamAccess.item, defaultScale );
		}

		protected override void RegisterOutputParams( GH_Component.GH_OutputParamManager pManager )
		{
			pManager.AddParameter( new TB_BlockReferenceParam(), "Block instance", "B", "Resulting block instance", GH_ParamAccess.item );
		}

		#endregion // Input/Output

		protected override unsafe void SolveInstance( IGH_DataAccess DA )
		{
			TB_Block block = null;
			Point3d point;
			Vector3d normal = Vector3d.ZAxis;
			double rotation = 0.0;
			Vector3d scale = new Vector3d( 1, 1, 1 );
			// The || chain short-circuits, so a missing block skips every later read. GetDataPoint
			// and GetDataAngle write through pointers to the locals, which is why the method is
			// marked unsafe.
			if ( !GetDataBlock( DA, 0, ref block ) || !GetDataPoint( DA, 1, &point ) || !DA.GetData( 2, ref normal ) || !GetDataAngle( DA, 3, &rotation ) || !DA.GetData( 4, ref scale ) )
				return;
			DA.SetData( 0, new TB_BlockReference( block, point, normal, rotation, scale ) );
		}

		protected override Bitmap Icon
		{
			get { return (Bitmap)LocalizedResources.ResourceManager.GetObject( "BlockRefCreate" ); }
		}
	}
}
