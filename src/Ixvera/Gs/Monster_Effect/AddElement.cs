/*
 * Spawns new pieces on the board and reports them. OnInit reads the type and level once; each
 * CastSkill asks the board for activeCount random pieces and sends the cast event only when some
 * were placed.
 */
using System.Collections.Generic;
using Ixvera.Common;
using Swift;

namespace Ixvera.Gs.Monster_Effect
{
    /// <summary>
    /// 在随机空位生成指定类型的方块
    /// Puts activeCount pieces of elementType at elementLv (1 when not given) on random empty cells.
    /// </summary>
    public class AddElement : MonsterEffect
    {
        int elementType;
        int elementLv;

        public AddElement() : base()
        {
        }

        protected override void OnInit()
        {
            elementType = GetArg<int>("elementType");
            elementLv = GetArg<int>("elementLv");
            if (elementLv < 1)
            {
                elementLv = 1;
            }
        }

        protected override void CastSkill()
        {
            // A type of 0 or less spawns nothing and sends no event.
            if (elementType <= 0)
            {
                return;
            }
            var news = cob.RandomSpawn(elementType, elementLv, activeCount, true);
            // No event is sent for an empty spawn, so listeners never get an empty target list.
            if (news == null || news.Length == 0)
            {
                return;
            }
            var paraSkill = new Dictionary<string, object>();
            paraSkill.Add("targets", news);
            paraSkill.Add("property", monster.Property);
            cob.OnMonsterEffectCast(this, paraSkill);
        }
    }
}
