/*
 * Puts a buff on the enemy whenever a block of the configured type is made, by listening on combat
 * event 4, which is registered during initialization.
 */
namespace Ixvera.Gs
{
    using System;
    using XLua;

    public class AddBuffWhenMakeElement : CardEffect
    {
        private string buff = string.Empty;
        private int destType;
        private int activeRound;

        public AddBuffWhenMakeElement()
        {
        }

        private void OnEvtMakeObject(object[] args)
        {
            if (args == null || args.Length == 0)
            {
                return;
            }
            // The handler expects the made block as its first argument; any other argument, or a
            // block of a different type, is ignored.
            BlockData block = args[0] as BlockData;
            if (block == null || block.Type != destType)
            {
                return;
            }
            cob.Enemy.AddEffect(buff, activeRound, 0, 0);
        }

        protected override void OnInit()
        {
            buff = this.GetArg<string>("buff");
            destType = this.GetArg<int>("destType");
            activeRound = this.GetArg<int>("activeRound");
            cob.EventTrigger.Register(4, new CombatEventTrigger.EventHandler(OnEvtMakeObject));
        }
    }
}
