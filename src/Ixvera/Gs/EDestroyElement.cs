/*
 * On timeout, destroys the given block in the combat, then calls the combat's block-destroy
 * handler.
 */
using XLua;

namespace Ixvera.Gs
{
	public class EDestroyElement : EPropEffect
	{
		public EDestroyElement()
		{
		}

		public override void TriggerTimeout(Combat cob, BlockData block, string[] paras)
		{
			cob.DestroyBlock(block);
			cob.OnBlockDestroy(block);
		}
	}
}
