/*
 * Parameter whose values can come from a command-line picking session instead of wires or
 * persistent data. AutoAssignContextualData prompts repeatedly within the AtLeast/AtMost limits
 * and stores the picks in m_contextualData. Whenever that structure is non-null, volatile data
 * collection copies it in place of the normal sources. The prompt, the limits and the class-filter
 * bitmask are serialized and are edited through context-menu handlers, most of which record undo.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using Grasshopper.Kernel.Attributes;
using Rhino;
using Rhino.Collections;
using GH_IO.Serialization;
using Grasshopper.GUI.Canvas;
using Grasshopper.GUI;
using Grasshopper.Kernel.Data;
using Rhino.UI;
using Rhino.Input.Custom;

namespace Quavevia.Grasshopper
{
	/// <summary>
	/// Adopted from Grasshopper core since it was completely closed for inheritance / delegation.
	/// </summary>
	public abstract partial class TB_ContextualParam<T> : TB_Param<T>, IGH_ContextualParameter where T : class, IGH_Goo
	{
		/// <summary>
		/// Null means no contextual data. Once assigned, even empty, it replaces both persistent
		/// and source data during collection.
		/// </summary>
		protected GH_Structure<T> m_contextualData;
		private string m_prompt;
		private int m_atleast;
		private int m_atmost;
		private bool m_immediate;

		/// <summary>
		/// Bit i allows entry i of AllowedClassSet. -1 sets every bit, so every class is allowed by
		/// default.
		/// </summary>
		protected long AllowedClassSetMask;

		public virtual string Prompt
		{ 
			get => m_prompt;
			set => m_prompt = value; 
		}

		/// <inheritdoc/>
		public virtual string ImpliedPrompt
		{
			get
			{
				// Fallback order is Prompt, then NickName, then generic text. With both blank and
				// AtLeast = AtMost = 3, the result is "Enter 3 values".
				if ( !string.IsNullOrWhiteSpace( Prompt ) )
					return Prompt;
				if ( !string.IsNullOrWhiteSpace( NickName ) )
					return NickName;

				if ( AtMost == 1 )
					return "Enter a value";
				else if ( AtLeast == AtMost )
					return string.Format( "Enter {0} values", AtLeast );
				else
					return "Enter one or more values";
			}
		}

		public virtual int AtLeast
		{
			get => m_atleast;
			set => m_atleast = value;
		}

		public virtual int AtMost
		{
			get => m_atmost;
			set => m_atmost = value;
		}

		public virtual bool Immediate 
		{ 
			get => m_immediate;
			set => m_immediate = value; 
		}

		/// <inheritdoc/>
		public virtual IEnumerable<object> ContextualData => m_contextualData.Cast<object>();

		protected TB_ContextualParam( string name, string nickName, string description, string category, string subcategory )
			: base( name, nickName, description, category, subcategory )
		{
			bool hasInitBeenCalled = false;
			try
			{
				Optional = true;
				Prompt = "";
				AtLeast = 1;
				AtMost = 1;
				Immediate = true;
				AllowedClassSetMask = -1;
				hasInitBeenCalled = true;
			}
			finally
			{
				// The flag stays false only if an assignment above throws, so the parameter is
				// disposed before the exception propagates.
				if ( !hasInitBeenCalled )
					base.Dispose( true );
			}
		}

		/// <inheritdoc/>
		protected override void CollectVolatileData_Custom()
		{
			if ( !CollectVolatileData_Contextual() )
			{
				base.CollectVolatileData_Custom();
			}
		}

		/// <inheritdoc/>
		protected override void CollectVolatileData_FromSources()
		{
			if ( !CollectVolatileData_Contextual() )
			{
				base.CollectVolatileData_FromSources();
			}
		}

		protected bool CollectVolatileData_Contextual()
		{
			if ( m_contextualData == null )
				return false;

			// m_data gets a duplicate, not the stored structure itself, so later assignments still
			// start from the picked values.
			m_data = m_contextualData.Duplicate();
			return true;
		}

		/// <inheritdoc/>
		public override bool Write( GH_IO.Serialization.GH_IWriter writer )
		{
			string prompt;
			if ( Prompt == null )
				prompt = string.Empty;
			else
				prompt = Prompt;

			writer.SetString( "Prompt", prompt );
			writer.SetInt32( "AtLeast", AtLeast );
			writer.SetInt32( "AtMost", AtMost );
			// Immediate is not written, so a loaded parameter keeps the constructor's true.
			writer.SetInt64( "AllowedClassSetMask", AllowedClassSetMask );
			GC.KeepAlive( this ); // for virtual calls

			return base.Write( writer );
		}

		/// <inheritdoc/>
		public override bool Read( GH_IO.Serialization.GH_IReader reader )
		{
			Prompt = reader.GetString( "Prompt" );
			AtLeast = reader.GetInt32( "AtLeast" );
			AtMost = reader.GetInt32( "AtMost" );
			AllowedClassSetMask = reader.GetInt64( "AllowedClassSetMask" );
			GC.KeepAlive( this ); // for virtual calls

			return base.Read( reader );
		}

		/// <inheritdoc/>
		public override void CreateAttributes()
		{
			m_attributes = new TB_ContextualParamAttributes<T>( this );
		}

		/// <inheritdoc/>
		public virtual void AssignContextualData( System.Collections.IEnumerable data )
		{
			// Make sure contextual data is empty.
			m_contextualData = new GH_Structure<T>();
			// Only items of type T are kept; the rest are dropped silently. All kept items go on
			// path {0}. ExpireSolution(false) marks the parameter for recomputation without
			// starting a solution.
			m_contextualData.AppendRange( data.OfType<T>(), new GH_Path( 0 ) );
			ExpireSolution( false );
		}

		/// <inheritdoc/>
		public virtual bool AutoAssignContextualData( GH_ParameterContext context )
		{
			List<T> arr = null;

			GH_Document doc = OnPingDocument();
			if ( doc == null )
				return false;
			// Clearing first means a cancelled session leaves an empty but non-null structure, so
			// collection yields nothing instead of falling back to sources.
			AssignContextualData( Enumerable.Empty<object>() );

			arr = new List<T>();
			// Keeps prompting until AtMost items are gathered or the user accepts; with AtMost 0 the
			// loop never runs.
			while ( arr.Count < AtMost )
			{
				GH_GetterResult result = Prompt_Multiple( context, arr );
				if ( result == GH_GetterResult.cancel )
					return false;
				if ( result == GH_GetterResult.accept )
					break;
				if ( result == GH_GetterResult.value )
				{
					// A value result that reaches AtMost leaves here before the Immediate step, so
					// the last pick triggers no intermediate solution.
					if ( arr.Count >= AtMost )
						break;
					if ( Immediate )
					{
						// Pushes the partial list and runs a command-line solution, so previews
						// update while picking continues.
						AssignContextualData( arr );
						doc.NewSolution( false, GH_SolutionMode.CommandLine );
					}
				}
			}

			// Too few picks return false and leave whatever the last immediate assignment stored,
			// or the empty structure.
			if ( arr.Count < AtLeast )
				return false;

			AssignContextualData( arr );
			return true;
		}

		/// <inheritdoc/>
		public override bool AppendMenuItems( ToolStripDropDown menu )
		{
			Menu_AppendObjectName( menu );
			Menu_AppendPrompt( menu );
			Menu_AppendSeparator( menu );
			Menu_AppendPreviewItem( menu );
			Menu_AppendEnableItem( menu );
			Menu_AppendSeparator( menu );
			Menu_AppendAtLeast( menu );
			Menu_AppendAtMost( menu );
			Menu_AppendClassFilter( menu );
			Menu_AppendSeparator( menu );
			Menu_AppendObjectHelp( menu );

			return true;
		}

		/// <summary>
		/// Works on a clone, so the caller's bitmap is untouched and the caller owns the result. It
		/// paints a purple band over x 0–23, y 16–22 and then sets fixed white pixels. Any bitmap
		/// smaller than 24×23 makes SetPixel throw.
		/// </summary>
		protected static Bitmap ContextualiseIcon( Bitmap bitmap )
		{
			Bitmap copy = null;
			copy = (Bitmap)bitmap.Clone();
			Graphics graphics = Graphics.FromImage( copy );
			graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
			graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.None;
			graphics.FillRectangle( Brushes.Purple, 0, 16, 24, 7 );
			graphics.Dispose();
			Color white = Color.White;
			for ( int i = 1; i < 9; i++ )
			{
				copy.SetPixel( i, 17, white );
				copy.SetPixel( i, 19, white );
				copy.SetPixel( i, 21, white );
			}
			for ( int j = 11; j < 22; j += 2 )
			{
				copy.SetPixel( j, 21, white );
			}
			copy.SetPixel( 11, 17, white );
			copy.SetPixel( 13, 17, white );
			copy.SetPixel( 12, 18, white );
			copy.SetPixel( 12, 19, white );
			copy.SetPixel( 12, 20, white );
			return copy;
		}

		protected void Menu_AppendPrompt( ToolStripDropDown menu )
		{
			ToolStripMenuItem prompt = null;
			prompt = Menu_AppendItem( menu, "Prompt…", new EventHandler( PromptClickedHandler ) );
			prompt.Font = new System.Drawing.Font( prompt.Font, System.Drawing.FontStyle.Bold );
			prompt.ToolTipText = "Set the prompt message to use within the getter context.";
			GC.KeepAlive( this );
		}

		protected void PromptClickedHandler( object sender, EventArgs e )
		{
			string text = null;
			// The undo event is recorded only when the dialog is confirmed and the text actually
			// differs from the current prompt.
			if ( Dialogs.ShowEditBox( "Contextual prompt", "Specify the prompt message to be displayed while setting these values.", Prompt, false, out text ) )
			{
				string prompt = text;
				if ( !string.Equals( prompt, Prompt ) )
				{
					Guid serialNumber = RecordUndoEvent( "Set Prompt" );
					Prompt = text;
				}
			}
		}

		protected void Menu_AppendAtLeast( ToolStripDropDown menu )
		{
			ToolStripMenuItem atleast = null;
			atleast = Menu_AppendItem( menu, "At least" );
			atleast.ToolTipText = "Lower limit on input items.";
			Menu_AppendTextItem( atleast.DropDown, AtLeast.ToString(), AtLeastKeyHandler, null, true, 200, true );
			GC.KeepAlive( this );
		}

		protected void AtLeastKeyHandler( GH_MenuTextBox sender, KeyEventArgs e )
		{
			int value;
			string text = null;
			switch ( e.KeyCode )
			{
				case Keys.Return:
					text = sender.Text;
					e.Handled = true;
					// Only non-negative integers are accepted. Other text is ignored and the
					// current value stays.
					if ( GH_Convert.ToInt32( text, out value, GH_Conversion.Both ) && value >= 0 )
					{
						Guid serialNumber = RecordUndoEvent( "Contextual AtLeast" );
						AtLeast = value;
						ExpirePreview( redraw: true );
					}
					break;
				case Keys.Escape:
					sender.CloseEntireMenuStructure();
					break;
			}
			GC.KeepAlive( this );
		}

		protected void Menu_AppendAtMost( ToolStripDropDown menu )
		{
			ToolStripMenuItem atmost = null;
			atmost = Menu_AppendItem( menu, "At most" );
			atmost.ToolTipText = "Upper limit on input items.";
			Menu_AppendTextItem( atmost.DropDown, AtMost.ToString(), AtMostKeyHandler, null, true, 200, true );
			GC.KeepAlive( this );
		}

		protected void AtMostKeyHandler( GH_MenuTextBox sender, KeyEventArgs e )
		{
			string text = null;
			int value;
			switch ( e.KeyCode )
			{
				case Keys.Return:
					text = sender.Text;
					e.Handled = true;
					if ( string.IsNullOrWhiteSpace( text ) )
					{
						// Blank text means unlimited and becomes int.MaxValue (2147483647).
						text = int.MaxValue.ToString();
					}
					if ( GH_Convert.ToInt32( text, out value, GH_Conversion.Both ) && value >= 0 )
					{
						Guid serialNumber = RecordUndoEvent( "Contextual AtMost" );
						AtMost = value;
						ExpirePreview( redraw: true );
					}
					break;
				case Keys.Escape:
					sender.CloseEntireMenuStructure();
					break;
			}
			GC.KeepAlive( this );
		}

		protected void ClassFilterHandler( object sender, EventArgs e )
		{
			ToolStripMenuItem item = null;
			item = sender as ToolStripMenuItem;
			if ( item != null )
			{
				// The Tag is used directly as a mask bit: a Tag of 4 toggles bit 2, clearing it if
				// set and setting it otherwise.
				int index = (int)item.Tag;
				if ( ( AllowedClassSetMask & index ) != 0 )
				{
					AllowedClassSetMask &= ~index;
				}
				else
				{
					AllowedClassSetMask |= index;
				}
			}
		}

		protected unsafe void SelectAllFiltersHandler( object sender, EventArgs e )
		{
			AllowedClassSetMask = 0L;
			for ( int i = 0; i < AllowedClassSet.Length; i++ )
			{
				// One bit per entry, so three entries give a mask of 7.
				AllowedClassSetMask |= 1L << i;
			}
		}

		protected void SelectMoneFiltersHandler( object sender, EventArgs e )
		{
			// Clears every bit, so no class is allowed.
			AllowedClassSetMask = 0L;
		}
	}
}
