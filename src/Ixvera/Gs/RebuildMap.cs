/*
 * Replaces the board with a preset layout when cast. OnInit parses the preset for the stage's map
 * size into template blocks once. CastSkill destroys the blocks returned by an unfiltered
 * GetBlocks and puts each template back on the map. It then marks the placed blocks as producing
 * no energy, reports both the removed and the placed blocks, and hands the placed ones to
 * sub-skills.
 */
using Ixvera.Common;
using Swift.Lib;
using System;
using System.Collections.Generic;

namespace Ixvera.Gs
{
    /// <summary>
    /// 发动时去掉所有方块，按配置重新放置方块，新放置的方块不产生能量
    /// </summary>
    public class RebuildMap : CardEffect
    {
        //预设方块
        private List<BlockData> blocks;
        private int mapSize;

        public RebuildMap() { }

        protected override void OnInit()
        {
            blocks = new List<BlockData>();

            mapSize = cob.StageInfo.MapSize;

            //预设方块配置
            String coord = null;
            // Map size 4 reads the 4x4 preset, and every other size reads the 5x5 one.
            if (mapSize == 4)
            {
                coord = GetArg<string>("4x4");
            }
            else
            {
                coord = GetArg<string>("5x5");
            }

            if (!String.IsNullOrEmpty(coord))
            {
                // The preset is a list of comma-separated block entries, each parsed against the
                // map size. Entries that parse to null are dropped, and an empty preset leaves the
                // list empty, so casting then only clears the board.
                String[] arrCoord = coord.Split(',');

                for (int i = 0; i < arrCoord.Length; i++)
                {
                    BlockData data = CombatUtil.ParseBlockFromString(arrCoord[i], mapSize);

                    if (data != null)
                    {
                        blocks.Add(data);
                    }
                }
            }
        }

        public override void CastSkill()
        {
            //清理所有方块

            List<BlockData> allBlocks = cob.GetBlocks(null);
            cob.DestroyBlocks(allBlocks);

            //放置新方块
            List<BlockData> newBlocks = new List<BlockData>();
            for (int i = 0; i < blocks.Count; i++)
            {
                // Only the block that PutToMap returns is flagged and reported. A null result is
                // skipped.
                BlockData block = cob.PutToMap(blocks[i], false);
                if (block != null)
                {
                    //该方块不产生能量
                    block.ExtraData.NoEnergy = true;

                    newBlocks.Add(block);
                }
            }

            cob.Enemy.HintObjects();

            Dictionary<string, object> output = new Dictionary<string, object>();
            output.Add("sources", allBlocks);
            output.Add("targets", newBlocks);
            output.Add("property", card.Info.propertyType);
            cob.OnCastAction(this.skillInfo.actionId, output, true);

            Dictionary<string, object> input = new Dictionary<string, object>();
            input.Add("targets", newBlocks);
            input.Add("manual", true);
            TriggerSubSkill(input);
        }
    }
}
