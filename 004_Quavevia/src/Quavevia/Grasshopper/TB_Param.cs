/*
 * Base for Quavevia parameters over GH_Param<T>. The name-based constructor fixes access to item.
 * InstantiateT builds new T values through their parameterless constructor. Disposal routes
 * through the virtual Dispose(bool), which derived constructors also call when their
 * initialization fails.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using System;
using System.Linq;
using System.Windows.Forms;
using Grasshopper.Kernel.Attributes;
using Rhino;
using Rhino.Collections;
using GH_IO.Serialization;
using Grasshopper.GUI.Canvas;
using Grasshopper.GUI;

namespace Quavevia.Grasshopper
{
	/// <summary>
	/// Base class for Quavevia parameters.
	/// </summary>
	/// <typeparam name="T">The type of data handled by this param.</typeparam>
	public abstract class TB_Param<T> : GH_Param<T>, IDisposable where T : class, IGH_Goo
	{
		#region Constructors

		protected TB_Param(GH_InstanceDescription tag) : base(tag)
		{
		}

		protected TB_Param(GH_InstanceDescription tag, GH_ParamAccess access) : base(tag, access)
		{
		}

		protected TB_Param(string name, string nickName, string description, string category, string subcategory)
			: base(name, nickName, description, category, subcategory, GH_ParamAccess.item)
		{
		}

		#endregion // Constructors

		#region General methods

		/// <inheritdoc/>
		protected override T InstantiateT()
		{
			// Activator.CreateInstance<T> needs a public parameterless constructor on T and throws
			// MissingMethodException without one.
			T result = Activator.CreateInstance<T>();
			GC.KeepAlive( this ); // for calls from constructor

			return result;
		}

		#endregion // General methods

		#region Doc

		public override void AddedToDocument( GH_Document pDocument )
		{
			base.AddedToDocument( pDocument );
		}

		public override void RemovedFromDocument( GH_Document pDocument )
		{
			base.RemovedFromDocument( pDocument );
		}

		#endregion // Doc

		#region IDisposable

		private void DisposeManaged()
		{
			DisposeUnmanaged();
		}

		private void DisposeUnmanaged()
		{
		}

		protected virtual void Dispose( bool disposing )
		{
			// With disposing true, the managed path runs and then chains into the unmanaged one,
			// so each runs once.
			if ( disposing )
				DisposeManaged();
			else
				DisposeUnmanaged();
		}

		/// <inheritdoc/>
		public sealed override void Dispose()
		{
			// Dispose() is sealed, so subclasses extend cleanup by overriding Dispose(bool).
			// Finalization is suppressed after that cleanup.
			Dispose( true );

			GC.SuppressFinalize( this );
			GC.KeepAlive( this );
		}

        #endregion // IDisposable
    }
}
