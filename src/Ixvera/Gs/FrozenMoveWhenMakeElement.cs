/*
 * Freezes movement lazily whenever event 4 reports a new block of destType.
 */
namespace Ixvera.Gs
{
    public class FrozenMoveWhenMakeElement : CardEffect
    {
        private int destType;
        private int round;

        protected override void OnInit()
        {
            destType = GetArg<int>("destType");
            round = GetArg<int>("round");

            cob.EventTrigger.Register(4, OnEvtMakeObject);
        }

        private void OnEvtMakeObject(object[] args)
        {
            if (args == null || args.Length == 0)
            {
                return;
            }

            BlockData block = args[0] as BlockData;
            if (block == null || block.Type != destType)
            {
                return;
            }

            // Unlike FrozenMoveAndCritical, this always uses the lazy freeze, whatever the manual
            // flag.
            cob.LazzyFrozenMove(round);
        }
    }
}
