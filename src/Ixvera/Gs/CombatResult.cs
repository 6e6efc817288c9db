/*
 * Carries a combat outcome: a win flag plus the recorded user operations.
 */
using XLua;

namespace Ixvera.Gs
{
	public class CombatResult
	{
		public bool IsWin;

		public UserOperate[] userOperate;

		public CombatResult()
		{
		}
	}
}
