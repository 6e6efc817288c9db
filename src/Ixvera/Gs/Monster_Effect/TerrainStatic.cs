/*
 * Places static terrain on the board once, during Init, rather than on a cast, since it overrides
 * no CastSkill. Config args choose the terrain type, count, level and lifetime. A positive dir
 * sends placement to InitSide, which picks random cells from the positions
 * TerrainTool.FindTerrainSide returns for that dir. Otherwise InitRound spreads the count over
 * numbered position sets by fixed rules and can keep placements from touching. Cells that already
 * hold terrain or extra data are skipped, so fewer terrains than requested may appear.
 */
using System;
using Swift;
using Ixvera.Common;
using System.Collections.Generic;

namespace Ixvera.Gs.Monster_Effect
{
    public class TerrainStatic : MonsterEffect
    {
        int lifeTime;
        int level;
        public TerrainStatic()
        {

        }

        protected override void OnInit()
        {
            string terrainType = GetArg<string>("type");
            bool mutex = GetArg<bool>("mutex");
            int dir = GetArg<int>("dir");
            int staticCount = GetArg<int>("staticCount");
            lifeTime = GetArg<int>("lifeTime");
            if (lifeTime < 0)
            {
                lifeTime = 0;
            }
            level = GetArg<int>("level");
            if (level < 1)
            {
                level = 1;
            }
            // A nonzero staticCount arg replaces activeCount; 0, which is also what a missing arg
            // gives, keeps the value from OnCreate.
            if (0 != staticCount)
            {
                activeCount = staticCount;
            }
            // With an unknown terrain type, OnInit returns here and places nothing, though
            // lifeTime and level are already stored.
            TerrainInfo info = ConfigMgr.Instance.GetTerrain(terrainType);
            if (null == info)
            {
                return;
            }
            // Only a positive dir selects side placement; 0, a missing arg or a negative value
            // falls back to round placement.
            if (dir > 0)
            {
                InitSide(info, dir);
            }
            else
            {
                InitRound(info, mutex);
            }
        }
        // 根据数量与规则，随机选择回合
        private void InitRound(TerrainInfo terrainInfo, bool mutex)
        {
            // Maps a round number, the index later passed to TerrainTool.FindTerrainPos, to how
            // many terrains go into that round's position set.
            Dictionary<int, int> roundCount = new Dictionary<int, int>();
            // Fixed splits. A count of 1 goes to round 1 on a mapSize 4 board, and otherwise to
            // round 1 or 2 by coin flip. A count of 2 puts one in round 1 and one in round 2. A
            // count of 3 on mapSize 4 gives rounds 1 and 2 one each plus a second to one of them;
            // on other sizes it puts one each in rounds 1, 2 and 3. A count of 0 or less leaves
            // the map empty, and nothing is placed.
            if (activeCount == 1)
            {
                if (mapSize == 4)
                {
                    roundCount.Add(1, 1);
                }
                else
                {
                    if (cob.Random.Random(2) == 0)
                    {
                        roundCount.Add(1, 1);
                    }
                    else
                    {
                        roundCount.Add(2, 1);
                    }
                }
            }
            else if (activeCount == 2)
            {
                roundCount.Add(1, 1);
                roundCount.Add(2, 1);
            }
            else if (activeCount == 3)
            {
                if (mapSize == 4)
                {
                    roundCount.Add(1, 1);
                    roundCount.Add(2, 1);
                    if (cob.Random.Random(2) == 0)
                    {
                        roundCount[1] = 2;
                    }
                    else
                    {
                        roundCount[2] = 2;
                    }
                }
                else
                {
                    roundCount.Add(1, 1);
                    roundCount.Add(2, 1);
                    roundCount.Add(3, 1);
                }
            }
            else if (activeCount > 3)
            {
                // Beyond three on mapSize 4: start with one each in rounds 1 and 2, then add
                // activeCount - 2 extras by coin flip between the two rounds. A flip for round 1
                // goes to round 2 once round 1 already holds 4. Example: activeCount 7 gives 5
                // extras, so round 1 ends with at most 4 and round 2 holds the rest.
                if (mapSize == 4)
                {
                    roundCount.Add(1, 1);
                    roundCount.Add(2, 1);
                    for (int i = 0; i < activeCount - 2; i++)
                    {
                        int selected = 0;
                        if (cob.Random.Random(2) == 0)
                        {
                            if (roundCount[1] >= 4)
                            {
                                selected = 2;
                            }
                            else
                            {
                                selected = 1;
                            }
                        }
                        else
                        {
                            selected = 2;
                        }
                        roundCount[selected] = roundCount[selected] + 1;
                    }
                }
                else
                {
                    // Other sizes: one each in rounds 1, 2 and 3, then activeCount - 3 extras
                    // split by coin between rounds 2 and 3, with round 2's side of the flip
                    // diverted to round 3 once round 2 holds 8. Round 1 never gets extras.
                    // Example: activeCount 10 gives 7 extras, so round 1 holds 1, round 2 holds 1
                    // to 8, and round 3 makes up the rest of the 10.
                    roundCount.Add(1, 1);
                    roundCount.Add(2, 1);
                    roundCount.Add(3, 1);
                    for (int i = 0; i < activeCount - 3; i++)
                    {
                        int selected = 2;
                        if (cob.Random.Random(2) == 0)
                        {
                            if (roundCount[2] >= 8)
                            {
                                selected = 3;
                            }
                            else
                            {
                                selected = 2;
                            }
                        }
                        else
                        {
                            selected = 3;
                        }
                        roundCount[selected] = roundCount[selected] + 1;
                    }
                }
            }
            // Collects the placed block from every round, so the mutex check spans all rounds and
            // not just the current one; it is filled even when mutex is off.
            List<BlockData> mutexData = new List<BlockData>();
            foreach (var item in roundCount)
            {
                int round = item.Key;
                int count = item.Value;
                // The position set is fetched once per round and reused for each of that round's
                // placements.
                TerrainPos[] pos = TerrainTool.FindTerrainPos(mapSize, round);
                // 每一回合处理
                for (int i = 0; i < count; i++)
                {
                    List<BlockData> tmp = new List<BlockData>();
                    for (int j = 0; j < pos.Length; j++)
                    {
                        TerrainPos terrainPos = pos[j];
                        BlockData data = cob.Blocks[terrainPos.row][terrainPos.col];
                        // Cells that already hold terrain or extra data are never candidates.
                        if (data.Terrain.Enable || data.ExtraData.Enable)
                        {
                            continue;
                        }
                        if (mutex)
                        {
                            bool isMutex = false;
                            for (int m = 0; m < mutexData.Count; m++)
                            {
                                // Rejects a cell that shares a row with an earlier placement and
                                // sits one column away, or shares a column and sits one row away.
                                // Only the four orthogonal neighbours count; diagonal neighbours
                                // are allowed.
                                if ((mutexData[m].Row == data.Row && (mutexData[m].Col + 1 == data.Col || mutexData[m].Col - 1 == data.Col)) ||
                                    (mutexData[m].Col == data.Col && (mutexData[m].Row + 1 == data.Row || mutexData[m].Row - 1 == data.Row)))
                                {
                                    isMutex = true;
                                    break;
                                }
                            }
                            if (isMutex)
                            {
                                continue;
                            }
                        }
                        tmp.Add(data);
                    }
                    // When every cell of the set is taken or blocked, this placement is dropped
                    // without trying another round, so the total can fall short of activeCount.
                    if (tmp.Count == 0)
                    {
                        continue;
                    }
                    // Uniform pick among the remaining candidates; the chosen block joins
                    // mutexData even if CreateTerrain returns false.
                    BlockData target = tmp[cob.Random.Random(tmp.Count)];
                    // The bool result gates only the lifetime override: a positive lifeTime is
                    // written only when CreateTerrain returns true.
                    bool surpportLv = cob.CreateTerrain(target, terrainInfo, level, true);
                    if (surpportLv && lifeTime > 0)
                    {
                        target.Terrain.LifeTime = lifeTime;
                    }
                    mutexData.Add(target);
                }
            }
        }
        // 根据全部数量与边，随机选择具体位置
        private void InitSide(TerrainInfo terrainInfo, int dir)
        {
            // A null position set places nothing.
            TerrainPos[] pos = TerrainTool.FindTerrainSide(mapSize, dir);
            if (null != pos)
            {
                // Picks activeCount indices into the side's positions. An occupied cell is skipped
                // without drawing a replacement, so the count can come up short.
                int[] selected = cob.Random.SelectNFromM(pos.Length, activeCount);
                for (int i = 0; i < selected.Length; i++)
                {
                    TerrainPos terrainPos = pos[selected[i]];
                    BlockData data = cob.Blocks[terrainPos.row][terrainPos.col];
                    if (data.Terrain.Enable || data.ExtraData.Enable)
                    {
                        continue;
                    }
                    bool surpportLv = cob.CreateTerrain(data, terrainInfo, level, true);
                    // Dir is written after CreateTerrain whatever its result, while LifeTime still
                    // depends on that result.
                    data.Terrain.Dir = dir;
                    if (surpportLv && lifeTime > 0)
                    {
                        data.Terrain.LifeTime = lifeTime;
                    }
                }
            }
        }
    }
}
