/*
 * After a block of srcType is created, upgrades a random set of destType blocks that are not yet
 * at max level. OnInit reads and clamps the arguments and builds the target filter once.
 * OnEvtMakeObject then checks the event arguments and the source level, picks targets with the
 * combat object's random source, and upgrades each one before reporting the cast action.
 */
using Swift.Lib;
using System;
using System.Collections.Generic;

namespace Ixvera.Gs
{
    /// <summary>
    /// 生成指定类型的方块后，随机挑选Y个目标类型且未满级的方块升Z级
    /// </summary>
    public class MakeObjectUpgrade : CardEffect
    {
        //参数
        //升级的目标方块类型
        private int destType;

        //监听生成的方块类型
        private int srcType;

        //srcLevel>0时,生成的方块达到该等级才触发
        private int srcLevel;

        //升到Z级
        private int upgradeLv;

        //挑选Y个方块
        private int upgradeNum;

        //挑选方块的条件
        private Func<BlockData, bool> targetFilter;

        public MakeObjectUpgrade() { }

        protected override void OnInit()
        {
            srcType = GetArg<int>("srcType");
            destType = GetArg<int>("destType");
            srcLevel = GetArg<int>("srcLevel");
            upgradeLv = GetArg<int>("upgradeLv");
            upgradeNum = GetArg<int>("upgradeNum");

            // The upgrade level and the pick count are both clamped to at least 1, so a config of
            // 0 still upgrades one block by one level.
            if (upgradeLv < 1)
            {
                upgradeLv = 1;
            }

            if (upgradeNum < 1)
            {
                upgradeNum = 1;
            }

            targetFilter = (BlockData d) =>
            {
                return (d.Type == destType) && (!d.IsMaxLevel);
            };

            cob.EventTrigger.Register((int)CombatEventId.EvtMakeObject, OnEvtMakeObject);
        }

        private void OnEvtMakeObject(object[] args)
        {
            if (args == null || args.Length < 2)
            {
                return;
            }

            //生成的方块须为srcType
            BlockData data0 = args[0] as BlockData;
            if ((data0 == null) || (data0.Type != srcType))
            {
                return;
            }

            //传入4个参数的情况
            if (args.Length == 4)
            {
                //后两个方块有一个为空或已满级,则无效.
                for (int i = 2; i < 4; i++)
                {
                    // With four event arguments, the third and fourth must both be non-null blocks
                    // below max level, otherwise the whole effect is skipped. The second argument
                    // is never examined.
                    BlockData target = args[i] as BlockData;
                    if ((target == null) || (target.IsMaxLevel))
                    {
                        return;
                    }
                }
            }

            //srcLevel>0,才监听方块等级
            if ((srcLevel != 0) && (data0.Level < srcLevel))
            {
                // Reached when srcLevel is nonzero and the created block is below it, for example
                // srcLevel 3 with a level-2 block. A srcLevel of 0 disables this check.
                return;
            }

            List<BlockData> targetList = cob.GetBlocks(targetFilter);

            //随机挑选出Y个进行升级
            BlockData[] randomBlocks = CombatUtil.RandomSelectN(cob.Random, targetList, upgradeNum);
            // A null selection ends the effect without upgrading or reporting anything.
            if (randomBlocks == null)
            {
                return;
            }

            for (int i = 0; i < randomBlocks.Length; i++)
            {
                cob.UpgradeBlock(randomBlocks[i], upgradeLv, false);
            }

            Dictionary<string, object> output = new Dictionary<string, object>();
            output.Add("targets", randomBlocks);
            output.Add("property", CombatUtil.ElementTypeToProperty(destType));
            cob.OnCastAction(skillInfo.actionId, output, false);
        }
    }
}
