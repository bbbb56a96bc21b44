/*
 * Specializes the contextual parameter for TB_Entity data by adding a "delete input after solve"
 * flag. The flag is written and read before the base settings. It is toggled from a menu item that
 * follows the class filter items and is exposed to callers through GetDeleteInputValue.
 * GetContextualGeometry hands out the current volatile data, across all branches, as geometric
 * goo.
 */
using Grasshopper.GUI;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Grasshopper.Kernel.Attributes;
using Rhino;
using Rhino.Collections;
using GH_IO.Serialization;
using Grasshopper.GUI.Canvas;
using Quavevia.Grasshopper.Types;

namespace Quavevia.Grasshopper
{
	/// <summary>
	/// A contextual type parameter which handles <see cref="Types.TB_Entity"/> goo.
	/// </summary>
	/// <typeparam name="T">The type of data handled by this param (must derive from <see cref="Types.TB_Entity"/>).</typeparam>
	public abstract class TB_ContextualEntityParam<T> : TB_ContextualParam<T> where T : TB_Entity
	{
		/// <summary>
		/// Starts false and is saved under the "DeleteInput" key.
		/// </summary>
		protected bool DeleteInput;

		protected TB_ContextualEntityParam( string name, string nickName, string description, string category, string subcategory ) :
			base( name, nickName, description, category, subcategory )
		{
			DeleteInput = false;
		}

		/// <inheritdoc/>
		public override bool Write( GH_IO.Serialization.GH_IWriter writer )
		{
			writer.SetBoolean( "DeleteInput", DeleteInput );

			GC.KeepAlive( this ); // for virtual call
			return base.Write( writer );
		}

		/// <inheritdoc/>
		public override bool Read( GH_IO.Serialization.GH_IReader reader )
		{
			DeleteInput = reader.GetBoolean( "DeleteInput" );

			GC.KeepAlive( this ); // for virtual call
			return base.Read( reader );
		}

		public bool GetDeleteInputValue()
		{
			return DeleteInput;
		}

		public IEnumerable<IGH_GeometricGoo> GetContextualGeometry()
		{
			// AllData(true) skips null items. Cast is lazy, so the sequence reflects the volatile
			// data when it is enumerated, and an item that is not IGH_GeometricGoo throws only at
			// that point.
			var value = VolatileData.AllData( true ).Cast<IGH_GeometricGoo>();
			GC.KeepAlive( this ); // for VolatileData
			return value;
		}

		/// <inheritdoc/>
		protected override void Menu_AppendClassFilter( ToolStripDropDown menu )
		{
			base.Menu_AppendClassFilter( menu );
			Menu_AppendSeparator( menu );
			Menu_AppendItem( menu, "Delete input after solve", new EventHandler( DeleteInputClickHandler ), true, DeleteInput );
			GC.KeepAlive( this ); // for Menu_AppendItem (virtual calls?)
		}

		protected void DeleteInputClickHandler( object sender, EventArgs e )
		{
			Guid id = RecordUndoEvent( "Delete Input Changed" );
			// The undo event is recorded before the flip, so undoing restores the earlier value.
			DeleteInput = DeleteInput ? false : true;
		}
	}
}
