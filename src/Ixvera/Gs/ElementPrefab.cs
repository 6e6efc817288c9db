/*
 * Plain data describing an element by an integer type and level.
 */
using XLua;

namespace Ixvera.Gs
{
	public class ElementPrefab
	{
		public int type;

		public int level;

		public ElementPrefab()
		{
		}
	}
}
