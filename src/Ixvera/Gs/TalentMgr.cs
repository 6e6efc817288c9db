/*
 * Creates combat talents from an integer type and applies each one's level to the combat's
 * properties. TalentMgr.CreateTalent picks a TalentBase subclass; the caller then calls Init,
 * which stores the combat and level and runs the subclass's OnInit hook. Each hook writes one
 * level-derived value into cob.Prop. SelectionInfo separately bundles a target count, a block
 * filter and a cancel flag.
 */
using System;
using Swift;

namespace Ixvera.Gs
{
    public class SelectionInfo
    {
        /// <summary>
        /// Values are fixed at construction because every setter is private.
        /// </summary>
        public SelectionInfo(int targetCount, Func<BlockData, bool> filter, bool canCancel)
        {
            TargetCount = targetCount;
            Filter = filter;
            CanCancel = canCancel;
        }
         public System.Func<BlockData, bool> Filter { get; private set; }

        public int TargetCount { get; private set; }

        public bool CanCancel { get; private set; }
    }

    public abstract class TalentBase
    {
        /// <summary>
        /// Both fields are assigned before OnInit runs, so subclass hooks can read them.
        /// </summary>
        protected Combat cob;
        protected int level;

        //初始化，level为天赋的等级
        public void Init(Combat cob, int level)
        {
            this.cob = cob;
            this.level = level;

            //调用子类实现
            OnInit();
        }

        //初始化，level为天赋的等级
        protected virtual void OnInit()
        {

        }
    }

    public class TalentMgr
    {
        public static TalentMgr Instance = null;

        public void Init()
        {
           
        }

        public TalentBase CreateTalent(int type)
        {
            TalentBase talent = null;

            // Unknown types log a warning and return null, so callers must null-check before Init.
            switch (type)
            {
                case 1:
                    talent = new TalentSword();
                    break;

                case 2:
                    talent = new TalentMagicBox();
                    break;

                case 3:
                    talent = new TalentEnergyBottle();
                    break;

                default:
                    {
                        LogManager.Instance.Warning("Can not find talent type:" + type);
                        return null;
                    }
            }

            return talent;
        }
    }

  

    public class TalentEnergyBottle : TalentBase
    {
        protected override void OnInit()
        {
            cob.Prop.InitEnergy = level;
        }
    }

    public class TalentMagicBox : TalentBase
    {
        protected override void OnInit()
        {
            // Higher levels shorten the replace cooldown; for example, with ReplaceCD 5 and level
            // 7, cd is -2 and is clamped to 0.
            int cd = Ixvera.Common.GlobalConst.ReplaceCD - level;
            if (cd < 0)
                cd = 0;
            cob.Prop.ReplaceCd = cd;
        }
    }

    public class TalentSword : TalentBase
    {
        protected override void OnInit()
        {
            cob.Prop.SwordLevel = level;
        }
    }
}
