/*
 * Declares the public class TbGhManaged, which has no members.
 */
namespace Quavevia.Grasshopper
{
	public class TbGhManaged
	{

	}
}
