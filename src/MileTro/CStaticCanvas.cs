/*
 * Keeps the combat's fixed panel in step with the combat held in CFCob.Cob. SetData refreshes the
 * monster effects, the rounds or seconds left and the pvp panel together. The effect calls go
 * straight to the effect container. Any Text, panel or container left unassigned is skipped.
 */
using Ixvera.Common;
using Swift.Lib;
using Ixvera.Gs;
using UnityEngine;
using UnityEngine.UI;

namespace MileTro
{
    /// <summary>
    /// The combat's fixed panel: the monster's effects, the rounds or seconds left and, in a pvp
    /// fight, the round being fought with the damage of both sides so far.
    /// </summary>
    public class CStaticCanvas : CObject
    {
        public CMonsterEffectContainer effectContainer;
        public Text limitText;
        public Text limitTipText;
        public GameObject pvpPanel;
        public Text pvpRoundText;
        public Text pvpMyDamageText;
        public Text pvpOpponentDamageText;

        public override void Init(CFCombat cfCob)
        {
            base.Init(cfCob);
            if (null != effectContainer)
            {
                effectContainer.Init(cfCob);
            }
        }

        public override void SetData()
        {
            RefreshMonster();
            RefreshLimit();
            RefreshPvpRelative();
        }

        /// <summary>
        /// The monster changed (a new sub-stage): its effects are shown afresh.
        /// </summary>
        public void RefreshMonster()
        {
            if (null != effectContainer && null != CFCob.Cob.Enemy)
            {
                // Hands the current enemy to the effect container, which shows its effects afresh.
                effectContainer.SetData(CFCob.Cob.Enemy);
            }
        }

        public void RefreshLimit()
        {
            var cob = CFCob.Cob;
            if (null == cob || null == cob.StageInfo)
            {
                return;
            }
            bool isTime = cob.StageInfo.CheckType == StageCheckType.Time;
            if (null != limitText)
            {
                // In time mode LeftTime is divided by 1000 to show seconds. In round mode
                // LeftRound is shown as it is.
                limitText.text = isTime ? (cob.LeftTime / 1000).ToString() : cob.LeftRound.ToString();
            }
            if (null != limitTipText)
            {
                // The label's language key follows the same mode as the number above it.
                limitTipText.text = LanguageMgr.Instance.GetValue(isTime ? "LeftTime" : "LeftRound");
            }
        }

        public void AddEffect(Ixvera.Gs.Monster_Effect.MonsterEffect effect)
        {
            if (null != effectContainer)
            {
                effectContainer.AddEffect(effect);
            }
        }

        public CMonsterEffect GetEffect(string effectName)
        {
            // Returns null when no effect container is assigned, so callers must check the result.
            return null != effectContainer ? effectContainer.GetCEffect(effectName) : null;
        }

        public void RemoveEffect(string effectName)
        {
            if (null != effectContainer)
            {
                effectContainer.RemoveEffect(effectName);
            }
        }

        public void RefreshEffects()
        {
            if (null != effectContainer)
            {
                effectContainer.RefreshEffects();
            }
        }

        /// <summary>
        /// In a pvp fight: which of its rounds is on, and the damage done in the rounds played
        /// against the opponent's; the panel is hidden in other combats.
        /// </summary>
        public void RefreshPvpRelative()
        {
            var pvp = CFCob.Cob as PvpCombat;
            if (null != pvpPanel)
            {
                // The panel is shown only when the combat is a PvpCombat and is hidden in every
                // other mode.
                pvpPanel.SetActive(null != pvp);
            }
            if (null == pvp)
            {
                return;
            }
            Dbase[] mine = pvp.GetPvpRecords();
            // Without opponent data or "records", theirs stays null and the opponent's damage
            // stays 0.
            Dbase[] theirs = null != pvp.Input.OpponentData ? pvp.Input.OpponentData.QueryDbaseArray("records") : null;
            long myDamage = 0;
            long opponentDamage = 0;
            // The opponent's records are summed only up to the number of rounds this side has
            // played. For example, with 2 records here and 3 there, only their first 2 are
            // counted.
            for (int i = 0; i < mine.Length; i++)
            {
                myDamage += mine[i].QueryLong("damage");
                if (null != theirs && i < theirs.Length && null != theirs[i])
                {
                    opponentDamage += theirs[i].QueryLong("damage");
                }
            }
            // The round on is one past the rounds recorded, capped at RoundCount. If RoundCount
            // were 3, one record gives "2/3" and three records give "3/3".
            int round = System.Math.Min(mine.Length + 1, PvpCombat.RoundCount);
            if (null != pvpRoundText)
            {
                pvpRoundText.text = round + "/" + PvpCombat.RoundCount;
            }
            if (null != pvpMyDamageText)
            {
                pvpMyDamageText.text = myDamage.ToString();
            }
            if (null != pvpOpponentDamageText)
            {
                pvpOpponentDamageText.text = opponentDamage.ToString();
            }
        }
    }
}
