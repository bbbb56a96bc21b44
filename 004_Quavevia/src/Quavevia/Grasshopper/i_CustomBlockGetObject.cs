/*
 * Rhino GetObject subclass carrying a public array of TbRxClass pointers.
 */
using Rhino.DocObjects;
using Rhino.Input.Custom;
using Quavevia;

namespace Quavevia.Grasshopper
{
	internal class i_CustomBlockGetObject : GetObject 
	{
		public unsafe TbRxClass*[] objectClasses;
	}
}
