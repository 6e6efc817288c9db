/*
 * Holds the square board of pieces for a combat and runs a swipe across it. Move first checks that
 * the swipe can do something. Slide then walks the (behind, front) cell pairs from GetSwipePairs,
 * and ProcBlock moves or joins each piece by at most one cell. After that, ProcessMadeObjects
 * announces the merges, SpawnNext brings in the held next piece from the trailing edge, and
 * CheckDeadMap shuffles a stuck board. Joins are decided by combineMatrix through HitOf; merges
 * queue MadeObject records and hero hits queue attack infos, and both are consumed later in the
 * same move. Card and monster effects edit cells through the query and edit methods, and Replace
 * swaps a cell with the storage slot.
 */
using System;
using System.Collections.Generic;
using Swift.Lib;
using Ixvera.Common;

namespace Ixvera.Gs
{
    /// <summary>
    /// The board of Combat: pieces, the swipe (each piece slides at most one cell towards the
    /// swipe, into an empty cell or onto a piece it joins with, lines taken from the swipe's
    /// edge), the new piece that enters from the opposite edge after each swipe, the storage slot
    /// that replace swaps with, and the queries and edits the card and monster effects use.
    /// </summary>
    public partial class Combat
    {
        /// <summary>
        /// One merge or fusion from the current slide, queued by Combine and consumed by
        /// ProcessMadeObjects in the same move.
        /// </summary>
        private class MadeObject
        {
            /// <summary>
            /// The board cell that holds the result of the join.
            /// </summary>
            public BlockData block;
            /// <summary>
            /// Snapshot of the front piece, taken before the join, with its position.
            /// </summary>
            public BlockData left;
            /// <summary>
            /// Snapshot of the joining piece, taken before the join, with its position.
            /// </summary>
            public BlockData right;
            /// <summary>
            /// Set when the front piece was special and already at its top level, so it is removed
            /// as a bonus instead of being levelled up.
            /// </summary>
            public bool collect;
        }

        /// <summary>
        /// HitType of a piece of the row's type pushed onto a piece of the column's type.
        /// </summary>
        public int[,] combineMatrix;

        /// <summary>
        /// Indexed blocks[row][col]. Every cell is a BlockData that lives for the whole stage and
        /// holds its emptiness inside itself, so references kept in lists stay valid as pieces come
        /// and go.
        /// </summary>
        private BlockData[][] blocks;
        /// <summary>
        /// Width and height of the square board, set by CreateMap; GetSwipePairs, GetBlock and
        /// IsBorder all bound their indexes by it.
        /// </summary>
        private int mapSize;
        /// <summary>
        /// The piece shown as next; SpawnNext copies it into a board cell and then replaces it with
        /// a fresh GenerateNext result.
        /// </summary>
        private BlockData nextBlock;
        /// <summary>
        /// Storage slot used by Replace; it is not one of the board's cells.
        /// </summary>
        private BlockData storeBlock = new BlockData();
        /// <summary>
        /// Filled by Combine during Slide and drained by ProcessMadeObjects, so it is empty between
        /// moves.
        /// </summary>
        private List<MadeObject> madeObjects = new List<MadeObject>();
        /// <summary>
        /// For each candidate type, how many draws have passed since it last came up; GenerateNext
        /// reads and updates it, and ResetAppearCounter empties it.
        /// </summary>
        private Dictionary<int, int> appearCounter = new Dictionary<int, int>();
        /// <summary>
        /// Terrains queued by AppendMoveEndTerrainData, without duplicates, until
        /// ProcessTerrainMoveEnd announces them and empties the list.
        /// </summary>
        private List<BTerrainData> moveEndTerrains = new List<BTerrainData>();

        /// <summary>
        /// Builds the table that combineMatrix holds, and pairs not set here keep the array's
        /// default value. Types listed in same merge with a piece of their own type. Each type in
        /// weapons strikes when it meets a hero, in either order. A sword meeting fire or ice, in
        /// either order, fuses.
        /// </summary>
        private static int[,] BuildCombineMatrix()
        {
            // Sized so that every type value from 0 up to Box can index both dimensions.
            int size = (int)BlockType.Box + 1;
            var matrix = new int[size, size];
            int[] same = { 1, 2, 3, 4, 8, 9, 10, 11, 12 };
            for (int i = 0; i < same.Length; i++)
            {
                matrix[same[i], same[i]] = (int)HitType.Normal;
            }
            int[] weapons = { 2, 3, 4, 6, 7 };
            for (int i = 0; i < weapons.Length; i++)
            {
                matrix[(int)BlockType.Hero, weapons[i]] = (int)HitType.Attack;
                // Set both ways, so a hero pushed onto a weapon strikes just as a weapon pushed
                // onto a hero does.
                matrix[weapons[i], (int)BlockType.Hero] = (int)HitType.Attack;
            }
            matrix[(int)BlockType.Sword, (int)BlockType.Fire] = (int)HitType.Weapon;
            matrix[(int)BlockType.Fire, (int)BlockType.Sword] = (int)HitType.Weapon;
            matrix[(int)BlockType.Sword, (int)BlockType.Ice] = (int)HitType.Weapon;
            matrix[(int)BlockType.Ice, (int)BlockType.Sword] = (int)HitType.Weapon;
            return matrix;
        }

        /// <summary>
        /// Looks up the join kind of a moving piece onto a target piece. Type values outside the
        /// table give HitType.None instead of throwing.
        /// </summary>
        private int HitOf(int moving, int target)
        {
            if (moving < 0 || target < 0 || moving >= combineMatrix.GetLength(0) || target >= combineMatrix.GetLength(1))
            {
                return (int)HitType.None;
            }
            return combineMatrix[moving, target];
        }

        #region map

        private void CreateMap()
        {
            // A stage MapSize of 0 or less gives a 4 by 4 board.
            mapSize = curStageInfo.MapSize > 0 ? curStageInfo.MapSize : 4;
            blocks = new BlockData[mapSize][];
            for (int i = 0; i < mapSize; i++)
            {
                // Each cell knows its own row and column from the start, which Snapshot, IsBorder
                // and GetArround4 rely on.
                blocks[i] = new BlockData[mapSize];
                for (int j = 0; j < mapSize; j++)
                {
                    var data = new BlockData();
                    data.Row = i;
                    data.Col = j;
                    blocks[i][j] = data;
                }
            }
            // Placed at -1,-1 so the slot is never taken for a board position.
            storeBlock.Row = -1;
            storeBlock.Col = -1;
            InitMapTerrain();
        }

        /// <summary>
        /// Gives every cell its (not yet enabled) terrain data.
        /// </summary>
        public void InitMapTerrain()
        {
            for (int i = 0; i < mapSize; i++)
            {
                for (int j = 0; j < mapSize; j++)
                {
                    blocks[i][j].InitTerrainData();
                }
            }
        }

        /// <summary>
        /// The first pieces: Combat_Create_Default_Element_Amount of them (as many as the board
        /// is wide when unset) in random cells.
        /// </summary>
        private void InitMap()
        {
            // The amount falls back to the board width when the constant is unset.
            int amount = GlobalConst.Combat_Create_Default_Element_Amount > 0 ? GlobalConst.Combat_Create_Default_Element_Amount : mapSize;
            for (int i = 0; i < amount; i++)
            {
                // The list of empty, spawnable cells is computed afresh in each pass, so no cell
                // is filled twice. The loop stops early when room runs out: an amount of 20 on a 4
                // by 4 board places at most 16 pieces.
                var cells = GetBlocks(data => data.IsEmpty && CanSpawnAt(data));
                if (cells.Count == 0)
                {
                    break;
                }
                var cell = cells[random.Random(cells.Count)];
                // Uses the same weighted draw as the next piece, so these draws also advance
                // appearCounter and may be translated.
                var element = GenerateNext();
                cell.Copy(element);
                prop.RecordElement(cell);
            }
        }

        protected void ResetAppearCounter()
        {
            appearCounter.Clear();
        }

        /// <summary>
        /// The next piece to enter: a hero, sword, fire or ice one (the stage's banned kinds
        /// left out), a kind that has not come for a while being likelier; swords come at the
        /// player's sword level. The element translators may then turn it into another piece.
        /// </summary>
        private BlockData GenerateNext()
        {
            // The candidates are the type values from Hero through Ice, minus any on the stage's
            // PrefabLimitLst.
            var types = new List<int>();
            for (int type = (int)BlockType.Hero; type <= (int)BlockType.Ice; type++)
            {
                if (!PrefabLimitLst.Contains(type))
                {
                    types.Add(type);
                }
            }
            // If the stage bans every candidate, hero and sword are used anyway, so a piece can
            // still be drawn.
            if (types.Count == 0)
            {
                types.Add((int)BlockType.Hero);
                types.Add((int)BlockType.Sword);
            }
            // A type's weight is 1 plus the draws since it last came, capped at 4, so it ranges
            // from 1 to 5. Example: hero, sword, fire and ice counters of 0, 2, 5 and 1 give
            // weights 1, 3, 5 and 2, for a total of 11.
            int total = 0;
            var weights = new int[types.Count];
            for (int i = 0; i < types.Count; i++)
            {
                int since;
                appearCounter.TryGetValue(types[i], out since);
                weights[i] = 1 + Math.Min(since, 4);
                total += weights[i];
            }
            // The roll is used up weight by weight. With the example above, a roll of 4 passes
            // hero (4-1=3), passes sword (3-3=0) and lands on fire, because 0 < 5.
            int roll = random.Random(total);
            // Used only if the walk ends without a pick.
            int chosen = types[types.Count - 1];
            for (int i = 0; i < types.Count; i++)
            {
                if (roll < weights[i])
                {
                    chosen = types[i];
                    break;
                }
                roll -= weights[i];
            }
            // The chosen type's counter resets to 0 and every other candidate's counter grows by
            // one; banned types are left untouched.
            for (int i = 0; i < types.Count; i++)
            {
                int since;
                appearCounter.TryGetValue(types[i], out since);
                appearCounter[types[i]] = types[i] == chosen ? 0 : since + 1;
            }

            var data = new BlockData();
            data.Row = -1;
            data.Col = -1;
            // Swords take the player's sword level, at least 1; every other type starts at level
            // 1.
            int level = chosen == (int)BlockType.Sword ? Math.Max(1, prop.SwordLevel) : 1;
            data.Copy(chosen, level);
            // Each translator row reads as percent chance, type, level (at least 1). Rows are
            // tried in order and the first that hits replaces the piece, so a later row only gets
            // a chance when every earlier one misses.
            var translators = prop.ElementTranslator;
            for (int i = 0; i < translators.Count; i++)
            {
                if (random.Random(100) < translators[i][0])
                {
                    data.Clear();
                    data.Copy(translators[i][1], Math.Max(1, translators[i][2]));
                    break;
                }
            }
            // Raised after translation, so handlers see the final piece.
            eventTrigger.Trigger((int)CombatEventId.EvtGenerateNext, data);
            return data;
        }

        #endregion

        #region queries

        public BlockData GetBlock(int x, int y)
        {
            // Coordinates off the board, or a board not yet built, give null; GetArround4 relies
            // on this at the edges.
            if (blocks == null || x < 0 || y < 0 || x >= mapSize || y >= mapSize)
            {
                return null;
            }
            return blocks[x][y];
        }

        /// <summary>
        /// Every cell, empty ones included, that the predicate accepts (all cells when it is
        /// null), row by row.
        /// </summary>
        public List<BlockData> GetBlocks(Func<BlockData, bool> predicate)
        {
            var list = new List<BlockData>();
            if (blocks == null)
            {
                return list;
            }
            for (int i = 0; i < mapSize; i++)
            {
                for (int j = 0; j < mapSize; j++)
                {
                    if (predicate == null || predicate(blocks[i][j]))
                    {
                        list.Add(blocks[i][j]);
                    }
                }
            }
            return list;
        }

        public List<BlockData> GetBlocks(int idx)
        {
            // Occupied cells of type idx, at any level.
            return GetBlocks(data => !data.IsEmpty && data.Type == idx);
        }

        /// <summary>
        /// Pieces of a type at a level: the sword level for plain swords, the level otherwise.
        /// </summary>
        public List<BlockData> GetBlocks(int x, int y)
        {
            // Example: GetBlocks(Sword, 2) matches plain swords of sword level 2, whatever their
            // Level.
            return GetBlocks(data => !data.IsEmpty && data.Type == x && (data.IsSword ? data.SwordLv : data.Level) == y);
        }

        public int GetBlockCount(int idx)
        {
            return GetBlocks(idx).Count;
        }

        public bool IsAllEmpty()
        {
            // Also true when the board has not been built, because GetBlocks then returns an empty
            // list.
            return GetBlocks(data => !data.IsEmpty).Count == 0;
        }

        public bool IsBorder(BlockData data)
        {
            // On a 4 by 4 board, every cell counts as border except the four whose row and column
            // are both 1 or 2.
            return data.Row == 0 || data.Col == 0 || data.Row == mapSize - 1 || data.Col == mapSize - 1;
        }

        /// <summary>
        /// Adds the occupied cells next to block (up, right, down, left), and block itself first
        /// when getSelf is set.
        /// </summary>
        public void GetArround4(BlockData block, List<BlockData> result)
        {
            GetArround4(block, result, false);
        }

        public void GetArround4(BlockData block, List<BlockData> result, bool getSelf)
        {
            if (block == null || result == null)
            {
                return;
            }
            // Cells already in result are skipped, so one list can be filled from several centres
            // without duplicates.
            if (getSelf && !result.Contains(block))
            {
                result.Add(block);
            }
            // Offsets run up, right, down, left. Neighbours off the board come back null from
            // GetBlock and are skipped, as are empty cells.
            int[] dRow = { -1, 0, 1, 0 };
            int[] dCol = { 0, 1, 0, -1 };
            for (int i = 0; i < 4; i++)
            {
                var data = GetBlock(block.Row + dRow[i], block.Col + dCol[i]);
                if (data != null && !data.IsEmpty && !result.Contains(data))
                {
                    result.Add(data);
                }
            }
        }

        #endregion

        #region edits

        public void UpgradeBlock(BlockData data, bool save)
        {
            UpgradeBlock(data, 1, save);
        }

        public void UpgradeBlock(BlockData data, int level, bool save)
        {
            if (data == null || data.IsEmpty)
            {
                return;
            }
            // Stops at the top level: asking for 3 levels on a piece one below max raises it once.
            // The piece is recorded even when its level did not change.
            for (int i = 0; i < level && !data.IsMaxLevel; i++)
            {
                data.LevelUp();
            }
            prop.RecordElement(data);
            // Without save, no refresh event is raised here.
            if (save)
            {
                OnBlockRefresh(data);
            }
        }

        public void UpgradeBlockToMax(BlockData data, bool save)
        {
            if (data == null || data.IsEmpty)
            {
                return;
            }
            // Jumps straight to the top level in one step, with the same recording and optional
            // refresh as UpgradeBlock.
            data.ToMaxLevel();
            prop.RecordElement(data);
            if (save)
            {
                OnBlockRefresh(data);
            }
        }

        /// <summary>
        /// Puts a piece of color (a BlockType) at properties (its level; the sword level for a
        /// plain sword) into the cell, empty or not. Element swords keep the cell's sword level.
        /// </summary>
        public void ChangeBlock(BlockData block, int color, int properties)
        {
            ChangeBlock(block, color, properties, false);
        }

        public void ChangeBlock(BlockData block, int color, int properties, bool save)
        {
            if (block == null)
            {
                return;
            }
            // Example: ChangeBlock(cell, Sword, 3) calls Copy(Sword, 0, 3), a plain sword of sword
            // level 3. ChangeBlock(cell, FireSword, 2) on an empty cell keeps level 2 and takes
            // the player's sword level, at least 1.
            int swordLv = 0;
            int level = properties;
            if (color == (int)BlockType.Sword)
            {
                swordLv = properties;
                level = 0;
            }
            else if (color == (int)BlockType.FireSword || color == (int)BlockType.IceSword)
            {
                swordLv = Math.Max(1, block.IsEmpty ? prop.SwordLevel : block.SwordLv);
            }
            ChangeBlock(block, color, level, swordLv, save);
        }

        public void ChangeBlock(BlockData data, int color, int properties, int level, bool save)
        {
            if (data == null)
            {
                return;
            }
            data.Copy(color, properties, level);
            // LifeTime restarts, as for a new piece.
            data.LifeTime = 0;
            prop.RecordElement(data);
            if (save)
            {
                OnBlockRefresh(data);
            }
        }

        /// <summary>
        /// Turns each piece into color, keeping its level.
        /// </summary>
        public void ChangeBlocks(IList<BlockData> blocks, int color)
        {
            ChangeBlocks(blocks, color, false);
        }

        public void ChangeBlocks(IList<BlockData> blocks, int color, bool save)
        {
            if (blocks == null)
            {
                return;
            }
            for (int i = 0; i < blocks.Count; i++)
            {
                var data = blocks[i];
                // A plain sword hands over its sword level and any other piece its level, at least
                // 1. ChangeBlock then reads that value as the new piece's level or sword level,
                // depending on color.
                int level = data.IsSword ? data.SwordLv : data.Level;
                ChangeBlock(data, color, Math.Max(1, level), save);
            }
        }

        public void ChangeBlocks(IList<BlockData> blocks, int color, int properties, bool save)
        {
            if (blocks == null)
            {
                return;
            }
            for (int i = 0; i < blocks.Count; i++)
            {
                // Every piece gets the same properties, unlike the overload above.
                ChangeBlock(blocks[i], color, properties, save);
            }
        }

        public void DestroyBlock(BlockData block)
        {
            // Empty cells are skipped, so OnBlockDestroy fires only for pieces that were actually
            // there.
            if (block == null || block.IsEmpty)
            {
                return;
            }
            // Cleared before the event, so handlers already see the cell as empty.
            block.Clear();
            OnBlockDestroy(block);
        }

        public void DestroyBlocks(IList<BlockData> blocks)
        {
            if (blocks == null)
            {
                return;
            }
            for (int i = 0; i < blocks.Count; i++)
            {
                DestroyBlock(blocks[i]);
            }
        }

        public void DestroyBlocks(List<BlockData> blocks)
        {
            DestroyBlocks((IList<BlockData>)blocks);
        }

        public void DestroyBlocks(BlockData[] blocks)
        {
            DestroyBlocks((IList<BlockData>)blocks);
        }

        public void ExchangeBlock(BlockData block, BlockData target, bool save)
        {
            // A null cell, or a swap of a cell with itself, does nothing.
            if (block == null || target == null || block == target)
            {
                return;
            }
            // block's piece is saved first, because the next line overwrites it with target's.
            var temp = Snapshot(block);
            block.Copy(target, true);
            target.Copy(temp, true);
            if (save)
            {
                OnBlockRefresh(block);
                OnBlockRefresh(target);
            }
        }

        /// <summary>
        /// count pieces of type at level (the sword level for a plain sword) in random empty
        /// cells; fewer when the board has less room.
        /// </summary>
        public BlockData[] RandomSpawn(int type, int level, int count, bool save)
        {
            // One template serves every placement and is copied into each chosen cell.
            var template = new BlockData();
            template.Copy(type, level);
            var list = new List<BlockData>();
            // Stops at the first placement that finds no room, so the returned array may be
            // shorter than count, or empty.
            for (int i = 0; i < count; i++)
            {
                var data = RandomSpawn(template, save);
                if (data == null)
                {
                    break;
                }
                list.Add(data);
            }
            return list.ToArray();
        }

        public BlockData RandomSpawn(BlockData block, bool save)
        {
            // Only empty cells whose terrain allows a new piece are candidates.
            var cells = GetBlocks(data => data.IsEmpty && CanSpawnAt(data));
            if (cells.Count == 0)
            {
                return null;
            }
            var cell = cells[random.Random(cells.Count)];
            cell.Copy(block);
            prop.RecordElement(cell);
            // With save, the view sees the piece appear and onSpawnNew listeners are told; without
            // it, neither happens.
            if (save)
            {
                OnAppearBlock(cell, 0);
                if (onSpawnNew != null)
                {
                    onSpawnNew(cell);
                }
            }
            return cell;
        }

        /// <summary>
        /// Places the piece at its own row and column, or in a random empty cell when that one is
        /// taken; null when there is no room. A cell of the board itself is only announced.
        /// </summary>
        public BlockData PutToMap(BlockData block)
        {
            return PutToMap(block, false);
        }

        public BlockData PutToMap(BlockData block, bool save)
        {
            if (block == null)
            {
                return null;
            }
            var cell = GetBlock(block.Row, block.Col);
            // The argument is already this board cell, so nothing is copied; the cell is only
            // recorded and refreshed, whatever save says.
            if (cell == block)
            {
                prop.RecordElement(cell);
                OnBlockRefresh(cell);
                return cell;
            }
            // A position that is off the board, occupied or blocked by terrain falls back to a
            // random empty cell, which may give null.
            if (cell == null || !cell.IsEmpty || !CanSpawnAt(cell))
            {
                return RandomSpawn(block, save);
            }
            cell.Copy(block);
            prop.RecordElement(cell);
            if (save)
            {
                OnAppearBlock(cell, 0);
            }
            return cell;
        }

        public void HintObjects(List<BlockData> blocks, HintLevel level)
        {
            if (blocks == null)
            {
                return;
            }
            for (int i = 0; i < blocks.Count; i++)
            {
                // The level is stored on each piece, and one notification then covers the whole
                // list.
                blocks[i].HintLevel = level;
            }
            OnHintObjects(blocks, level);
        }

        public void HintBlocks(List<KeyValuePair<int, int>> position, HintLevel level, int effectNo)
        {
            // Only forwards to the view; no cell data changes here.
            OnHintBlocks(position, level, effectNo);
        }

        public void SetBlockExtraProp(BlockData block, int prop)
        {
            // Inside this method, prop is the int parameter, not the combat's prop member.
            if (block == null || block.IsEmpty)
            {
                return;
            }
            // The view is told only when SetProp reports true.
            if (block.ExtraData.SetProp(prop, ConfigMgr.Instance.GetExtraProp(prop)))
            {
                OnSetBlockExtraProp(block);
            }
        }

        private static BlockData Snapshot(BlockData data)
        {
            // Row and Col are copied along with the piece, so a snapshot still tells where it came
            // from; MadeObject halves, attack infos and swaps use this.
            var copy = new BlockData();
            copy.Row = data.Row;
            copy.Col = data.Col;
            copy.Copy(data, true);
            return copy;
        }

        #endregion

        #region terrain

        private bool CanSpawnAt(BlockData data)
        {
            // A cell with no terrain data accepts new pieces.
            return data.Terrain == null || data.Terrain.CanSpawnNew();
        }

        /// <summary>
        /// A slide needs the source terrain to let the piece leave and the target terrain to accept
        /// this particular piece. Either refusal blocks the slide, even into an empty cell.
        /// </summary>
        private bool CanPass(BlockData orignalBlock, BlockData destBlock)
        {
            if (orignalBlock.Terrain != null && !orignalBlock.Terrain.CanDragOut())
            {
                return false;
            }
            if (destBlock.Terrain != null && !destBlock.Terrain.CanDrop(orignalBlock))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Creates a terrain of the given level on the cell; isStatic tells the view a terrain
        /// kept for the whole stage from a dynamic one.
        /// </summary>
        public bool CreateTerrain(BlockData data, TerrainInfo terrainInfo, int level, bool isStatic)
        {
            if (data == null || terrainInfo == null)
            {
                return false;
            }
            // InitTerrainData runs first, so Create works on freshly initialised terrain data.
            data.InitTerrainData();
            if (!data.Terrain.Create(this, terrainInfo, level))
            {
                // When Create refuses, no view event is raised.
                return false;
            }
            OnCreateTerrain(data.Terrain, isStatic);
            return true;
        }

        public bool CreateStaticTerrain(BlockData data, TerrainInfo terrainInfo)
        {
            return CreateTerrain(data, terrainInfo, 1, true);
        }

        public bool CreateDynTerrain(BlockData data, TerrainInfo terrainInfo, int level)
        {
            return CreateTerrain(data, terrainInfo, level, false);
        }

        public void DestroyTerrain(BlockData data)
        {
            // Missing or disabled terrain is left alone.
            if (data == null || data.Terrain == null || !data.Terrain.Enable)
            {
                return;
            }
            data.Terrain.Destroy(true);
            OnDestroyTerrain(data.Terrain);
        }

        /// <summary>
        /// Terrains that changed during a move, announced when the move ends.
        /// </summary>
        public void AppendMoveEndTerrainData(BTerrainData terrain)
        {
            if (terrain != null && !moveEndTerrains.Contains(terrain))
            {
                moveEndTerrains.Add(terrain);
            }
        }

        public void ProcessTerrainMoveEnd(int fromID)
        {
            ProcessTerrainMoveEnd(fromID, -1);
        }

        public void ProcessTerrainMoveEnd(int fromID, int toID)
        {
            // The list is copied and emptied before announcing, so terrains appended while the
            // view handles these go into the next batch instead of changing the list being walked.
            var list = moveEndTerrains.ToArray();
            moveEndTerrains.Clear();
            for (int i = 0; i < list.Length; i++)
            {
                // A terrain that is still enabled is refreshed, and one that went away during the
                // move is reported as destroyed.
                if (list[i].Enable)
                {
                    OnRefreshTerrain(list[i]);
                }
                else
                {
                    OnDestroyTerrain(list[i]);
                }
            }
        }

        #endregion

        #region swipe

        /// <summary>
        /// Whether the piece in orignalBlock can slide onto the piece in destBlock (CMap asks it
        /// with the target cell first). Extra props may forbid it.
        /// </summary>
        public bool CheckCombineTwoBlocks(BlockData destBlock, BlockData orignalBlock)
        {
            // Both cells need a piece.
            if (destBlock == null || orignalBlock == null || destBlock.IsEmpty || orignalBlock.IsEmpty)
            {
                return false;
            }
            // Extra props are checked before the table, and a refusal there wins over any table
            // entry.
            if (!BlockExtraData.CanCombine(orignalBlock, destBlock))
            {
                return false;
            }
            switch (HitOf(orignalBlock.Type, destBlock.Type))
            {
                case (int)HitType.Normal:
                    // Pieces at equal levels merge, so two level-2 pieces give a level-3 one. A
                    // front piece at max level accepts the merge only if it is special, and it is
                    // then collected rather than raised.
                    return IsSameLevel(orignalBlock, destBlock) && (!destBlock.IsMaxLevel || destBlock.IsSpecial);
                // Fusions and hero strikes join whatever the levels.
                case (int)HitType.Weapon:
                case (int)HitType.Attack:
                case (int)HitType.Always:
                    return true;
            }
            return false;
        }

        private static bool IsSameLevel(BlockData a, BlockData b)
        {
            // Plain swords compare only sword level, while element swords must match both sword
            // level and element level. Which rule applies depends on the moving piece.
            if (a.IsSword)
            {
                return a.SwordLv == b.SwordLv;
            }
            if (a.IsFireSword || a.IsIceSword)
            {
                return a.SwordLv == b.SwordLv && a.Level == b.Level;
            }
            return a.Level == b.Level;
        }

        /// <summary>
        /// Slides the piece of orignalBlock one cell into destBlock: into it when empty, or
        /// joining the piece there. force skips the terrain checks. Returns whether it moved.
        /// </summary>
        public bool ProcBlock(BlockData orignalBlock, BlockData destBlock)
        {
            return ProcBlock(orignalBlock, destBlock, false);
        }

        public bool ProcBlock(BlockData orignalBlock, BlockData destBlock, bool force)
        {
            // There is nothing to move from an empty source.
            if (orignalBlock == null || destBlock == null || orignalBlock.IsEmpty)
            {
                return false;
            }
            if (!force && !CanPass(orignalBlock, destBlock))
            {
                return false;
            }
            // Moving into an empty cell copies the whole piece and clears the source, so the piece
            // now lives in destBlock.
            if (destBlock.IsEmpty)
            {
                destBlock.Copy(orignalBlock, true);
                orignalBlock.Clear();
                return true;
            }
            // An occupied target that cannot be joined keeps the moving piece where it is.
            if (!CheckCombineTwoBlocks(destBlock, orignalBlock))
            {
                return false;
            }
            Combine(orignalBlock, destBlock);
            return true;
        }

        private void Combine(BlockData orignalBlock, BlockData destBlock)
        {
            // Both snapshots are taken before either cell changes; left is the front piece and
            // right the joining one.
            var left = Snapshot(destBlock);
            var right = Snapshot(orignalBlock);
            switch (HitOf(orignalBlock.Type, destBlock.Type))
            {
                case (int)HitType.Normal:
                    {
                        var made = new MadeObject();
                        made.block = destBlock;
                        made.left = left;
                        made.right = right;
                        // A special piece already at its top level is not raised further. It is
                        // queued with collect set and removed in ProcessMadeObjects.
                        made.collect = destBlock.IsSpecial && destBlock.IsMaxLevel;
                        if (!made.collect)
                        {
                            destBlock.LevelUp();
                            destBlock.LifeTime = 0;
                            PassExtraProp(orignalBlock, destBlock);
                        }
                        // The joining cell always empties, and the result stays in the front cell.
                        orignalBlock.Clear();
                        madeObjects.Add(made);
                        break;
                    }
                case (int)HitType.Weapon:
                    {
                        // The table allows both orders, so the sword and the element are found
                        // from the snapshots. A level-2 fire pushed onto a sword of sword level 3
                        // gives a FireSword with level 2 and sword level 3 in the front cell.
                        var sword = right.IsSword ? right : left;
                        var element = right.IsSword ? left : right;
                        int type = element.IsFire ? (int)BlockType.FireSword : (int)BlockType.IceSword;
                        destBlock.Copy(type, element.Level, sword.SwordLv);
                        destBlock.LifeTime = 0;
                        PassExtraProp(orignalBlock, destBlock);
                        orignalBlock.Clear();
                        var made = new MadeObject();
                        made.block = destBlock;
                        made.left = left;
                        made.right = right;
                        madeObjects.Add(made);
                        break;
                    }
                case (int)HitType.Attack:
                    {
                        // Both cells empty. The hit goes into attackInfos at the front cell's
                        // position, and Move applies it through ResolveAttacks after the spawn.
                        var hero = right.IsHero ? right : left;
                        var weapon = right.IsHero ? left : right;
                        destBlock.Clear();
                        orignalBlock.Clear();
                        attackInfos.Add(BuildAttackInfo(hero, weapon, destBlock.Row, destBlock.Col));
                        break;
                    }
                case (int)HitType.Always:
                    {
                        destBlock.Clear();
                        orignalBlock.Clear();
                        // The joining piece goes first here, unlike the hero-first order above.
                        attackInfos.Add(BuildAttackInfo(right, left, destBlock.Row, destBlock.Col));
                        break;
                    }
            }
        }

        /// <summary>
        /// A prop on the joining piece passes on to the piece it joined.
        /// </summary>
        private void PassExtraProp(BlockData orignalBlock, BlockData destBlock)
        {
            // Only an enabled extra data on the joining piece acts, through its collision handler
            // against the front piece.
            if (orignalBlock.ExtraData != null && orignalBlock.ExtraData.Enable)
            {
                bool copied;
                orignalBlock.ExtraData.TriggerCollision(this, destBlock, out copied);
            }
        }

        /// <summary>
        /// A border terrain under the piece on the edge the swipe points at pushes it off the
        /// board (as the view predicts it, asked with the piece behind).
        /// </summary>
        private bool IsPushedOff(BlockData edge, BlockData behind)
        {
            // Every condition must hold: a piece on the edge, an enabled terrain of border trigger
            // type under it, and that terrain accepting a collision from the piece behind.
            return !edge.IsEmpty && edge.Terrain != null && edge.Terrain.Enable
                && edge.Terrain.TriggerType == TColliderTriggerType.Border && edge.Terrain.CanTriggerCollision(behind);
        }

        /// <summary>
        /// The cell pairs of a swipe in processing order: for each line, from the edge the swipe
        /// points at, (cell behind, cell in front).
        /// </summary>
        private List<KeyValuePair<BlockData, BlockData>> GetSwipePairs(int dir)
        {
            var pairs = new List<KeyValuePair<BlockData, BlockData>>();
            // Each line is a column for up and down, and a row for left and right. k walks inward
            // from the swipe's edge, so the first pair of each line has the edge cell in front.
            // Example: a row of 4 swiped left yields (col1,col0), (col2,col1), (col3,col2).
            for (int line = 0; line < mapSize; line++)
            {
                for (int k = 0; k < mapSize - 1; k++)
                {
                    BlockData dest = null;
                    BlockData orig = null;
                    switch (dir)
                    {
                        case DirUp:
                            dest = blocks[k][line];
                            orig = blocks[k + 1][line];
                            break;
                        case DirDown:
                            dest = blocks[mapSize - 1 - k][line];
                            orig = blocks[mapSize - 2 - k][line];
                            break;
                        case DirLeft:
                            dest = blocks[line][k];
                            orig = blocks[line][k + 1];
                            break;
                        case DirRight:
                            dest = blocks[line][mapSize - 1 - k];
                            orig = blocks[line][mapSize - 2 - k];
                            break;
                    }
                    // dest stays null only for a dir outside the four, which then yields no pairs.
                    if (dest != null)
                    {
                        // Key is the cell behind and Value the cell in front.
                        pairs.Add(new KeyValuePair<BlockData, BlockData>(orig, dest));
                    }
                }
            }
            return pairs;
        }

        /// <summary>
        /// Whether a swipe in dir would slide anything.
        /// </summary>
        public bool CanMove(int dir)
        {
            // Directions outside DirUp..DirLeft are refused, as is a board not yet built.
            if (blocks == null || dir < DirUp || dir > DirLeft)
            {
                return false;
            }
            var pairs = GetSwipePairs(dir);
            for (int i = 0; i < pairs.Count; i++)
            {
                var orig = pairs[i].Key;
                var dest = pairs[i].Value;
                // Empty sources and pairs blocked by terrain cannot move.
                if (orig.IsEmpty || !CanPass(orig, dest))
                {
                    continue;
                }
                // Each line has mapSize-1 pairs, so i % (mapSize - 1) == 0 marks a line's edge
                // pair; on a 4 by 4 board those are i = 0, 3, 6 and 9. A piece that a border
                // terrain would push off counts as a move even when nothing slides.
                bool edgeLeaves = i % (mapSize - 1) == 0 && IsPushedOff(dest, orig);
                if (dest.IsEmpty || edgeLeaves || CheckCombineTwoBlocks(dest, orig))
                {
                    return true;
                }
            }
            return false;
        }

        private bool AnyMove()
        {
            // Tries every direction in turn; CheckDeadMap uses it to detect a stuck board.
            for (int dir = DirUp; dir <= DirLeft; dir++)
            {
                if (CanMove(dir))
                {
                    return true;
                }
            }
            return false;
        }

        private bool Slide(int dir)
        {
            bool moved = false;
            var pairs = GetSwipePairs(dir);
            // Pairs are taken edge-first, so a piece that has just slid into a cell is never
            // handled again and moves at most one cell, while the piece behind it follows into the
            // freed cell. Example: the row [_, A, B, _] swiped left becomes [A, B, _, _].
            for (int i = 0; i < pairs.Count; i++)
            {
                var edge = pairs[i].Value;
                // The border terrain acts before the edge pair is processed, so if it clears the
                // edge cell, the piece behind slides straight in.
                if (i % (mapSize - 1) == 0 && IsPushedOff(edge, pairs[i].Key))
                {
                    bool destroyed;
                    edge.Terrain.TriggerCollision(edge, out destroyed);
                    moved = true;
                }
                if (ProcBlock(pairs[i].Key, pairs[i].Value))
                {
                    moved = true;
                }
            }
            return moved;
        }

        /// <summary>
        /// The next piece enters an empty cell of the edge the swipe came from (any empty cell
        /// when that edge is full), then a new next piece is drawn.
        /// </summary>
        private void SpawnNext(int dir)
        {
            // The back edge is the side opposite the swipe, such as the bottom row after swiping
            // up.
            var cells = GetBlocks(data => data.IsEmpty && CanSpawnAt(data) && IsBackEdge(data, dir));
            if (cells.Count == 0)
            {
                cells = GetBlocks(data => data.IsEmpty && CanSpawnAt(data));
            }
            // On a full board the spawn is skipped and the current next piece is kept.
            if (cells.Count == 0)
            {
                return;
            }
            var cell = cells[random.Random(cells.Count)];
            cell.Copy(nextBlock);
            prop.RecordElement(cell);
            eventTrigger.Trigger((int)CombatEventId.EvtPutNextToBlock, cell);
            OnAppearBlock(cell, dir);
            // nextBlock now refers to a new object, so the cell just filled is unaffected.
            nextBlock = GenerateNext();
            OnNextBlock(nextBlock);
        }

        private bool IsBackEdge(BlockData data, int dir)
        {
            switch (dir)
            {
                case DirUp:
                    return data.Row == mapSize - 1;
                case DirDown:
                    return data.Row == 0;
                case DirLeft:
                    return data.Col == mapSize - 1;
                case DirRight:
                    return data.Col == 0;
            }
            return false;
        }

        /// <summary>
        /// Announces what the swipe made: each merge or fusion gives energy and raises the make
        /// events; two special pieces at their top level are collected (coins and books become
        /// the combat's coin and exp bonus) unless a handler turned them into something else.
        /// </summary>
        private void ProcessMadeObjects()
        {
            // Copied and cleared first, so any merges queued by event handlers wait for a later
            // call instead of changing this loop.
            var list = madeObjects.ToArray();
            madeObjects.Clear();
            for (int i = 0; i < list.Length; i++)
            {
                var made = list[i];
                var block = made.block;
                // The type is read before the events, so a handler that changes or clears the
                // piece can be noticed below.
                int type = block.Type;
                if (!made.collect)
                {
                    prop.RecordElement(block);
                    // Only real merges and fusions give energy and get the piece recorded.
                    AddCombineEnergy(block);
                }
                eventTrigger.Trigger((int)CombatEventId.EvtMakeObject, block, false, made.left, made.right);
                // Fires for merges, collected ones included, but not for fusions, whose halves
                // differ in type.
                if (made.left.Type == made.right.Type)
                {
                    eventTrigger.Trigger((int)CombatEventId.EvtMakeSameObject, block);
                }
                if (!made.collect)
                {
                    eventTrigger.Trigger((int)CombatEventId.EvtExsitObject, block);
                    TriggerAchievement("MakeObject", block);
                    TriggerAchievement("MakeObjectQuickly", block, TotalMoveCount + 1);
                    TriggerDailyTask("MakeObject", block.Type, block.Level);
                }
                else if (!block.IsEmpty && block.Type == type)
                {
                    // A collected coin adds its level to ExtraCoin and a book adds its level to
                    // ExtraExp, so a level-5 coin gives 5. Any other special piece is removed with
                    // no bonus.
                    if (block.IsCoin)
                    {
                        prop.ExtraCoin += block.Level;
                    }
                    else if (block.IsBook)
                    {
                        prop.ExtraExp += block.Level;
                    }
                    DestroyBlock(block);
                }
            }
        }

        /// <summary>
        /// A board with no swipe left is shuffled (at most three times), and if still stuck a
        /// quarter of its pieces are removed. The view gets each round of changed cells.
        /// </summary>
        private void CheckDeadMap()
        {
            // An empty board, or one with any possible swipe, is left alone.
            if (IsAllEmpty() || AnyMove())
            {
                return;
            }
            var rounds = new List<List<BlockData>>();
            // At most three shuffles, stopping as soon as a swipe exists.
            for (int n = 0; n < 3 && !AnyMove(); n++)
            {
                var filled = GetBlocks(data => !data.IsEmpty);
                var snapshots = new List<BlockData>();
                for (int i = 0; i < filled.Count; i++)
                {
                    // Every piece is snapshotted and lifted first, so each piece is re-placed
                    // among all cells not yet refilled. As many cells were freed as pieces are
                    // placed, so the empty list below always has room.
                    snapshots.Add(Snapshot(filled[i]));
                    filled[i].Clear();
                }
                var changed = new List<BlockData>();
                for (int i = 0; i < snapshots.Count; i++)
                {
                    var cells = GetBlocks(data => data.IsEmpty);
                    var cell = cells[random.Random(cells.Count)];
                    // The piece lands in a random empty cell, not necessarily its old place.
                    cell.Copy(snapshots[i], false);
                    changed.Add(cell);
                }
                rounds.Add(changed);
            }
            if (!AnyMove())
            {
                var filled = GetBlocks(data => !data.IsEmpty);
                // Removes a quarter of the pieces, at least one: 10 pieces lose 2, and 3 pieces
                // lose 1.
                var removed = CombatUtil.RandomSelectN(random, filled, Math.Max(1, filled.Count / 4));
                if (removed != null)
                {
                    for (int i = 0; i < removed.Length; i++)
                    {
                        removed[i].Clear();
                    }
                    rounds.Add(new List<BlockData>(removed));
                }
            }
            // rounds holds one list of cells per shuffle, then the removed cells if any, and the
            // view gets them all in order in one call.
            if (onResetMap != null)
            {
                onResetMap(rounds);
            }
        }

        #endregion

        #region operations

        /// <summary>
        /// One swipe: the pieces slide and join, the next piece enters, the attacks made strike
        /// the monster, then the round ends (see RoundEnd). A swipe that moves nothing is not
        /// taken, unless the board is empty.
        /// </summary>
        private bool Move(int dir)
        {
            if (dir < DirUp || dir > DirLeft || blocks == null)
            {
                return false;
            }
            // An empty board accepts the swipe even though nothing slides, so the next piece still
            // enters.
            if (!CanMove(dir) && !IsAllEmpty())
            {
                return false;
            }
            BeginOperate();
            OnMoveBegin(dir);
            // Cards and the monster are told before any piece moves.
            for (int i = 0; i < cards.Count; i++)
            {
                if (cards[i].Effect != null)
                {
                    cards[i].Effect.BeginMove();
                }
            }
            monster.OnMoveBegin();
            Slide(dir);
            // Merges are announced before the spawn, so collected top-level pieces have already
            // left their cells, which can then take the new piece.
            ProcessMadeObjects();
            SpawnNext(dir);
            // Hits recorded during the slide are applied after the new piece is placed. The round
            // then ends, and only after that is the board checked for being stuck.
            ResolveAttacks();
            RoundEnd();
            CheckDeadMap();
            OnMoveEnd(dir);
            EndOperate();
            return true;
        }

        /// <summary>
        /// Swaps the piece at (row, col) with the storage slot: a piece goes into an empty slot,
        /// a stored piece comes back into an empty cell. Needs the replace cooldown to be over,
        /// and starts it again.
        /// </summary>
        private bool Replace(int row, int col)
        {
            if (!IsReplaceReady)
            {
                return false;
            }
            var target = GetBlock(row, col);
            // Nothing to swap when both the cell and the slot are empty; a position off the board
            // also fails.
            if (target == null || (target.IsEmpty && storeBlock.IsEmpty))
            {
                return false;
            }
            // Terrain may forbid moving the cell's piece to storage.
            if (target.Terrain != null && !target.Terrain.CanPutToStorage())
            {
                return false;
            }
            BeginOperate();
            eventTrigger.Trigger((int)CombatEventId.EvtBeforePutToStorage, target);
            // The cell's piece is saved first, because the cell is overwritten before the slot is
            // filled.
            var temp = Snapshot(target);
            // With an empty slot, the piece goes in and the cell empties. Otherwise the stored
            // piece takes the cell, and the cell's old piece, possibly empty, goes into the slot.
            if (storeBlock.IsEmpty)
            {
                target.Clear();
            }
            else
            {
                target.Copy(storeBlock, false);
            }
            storeBlock.Copy(temp, false);
            eventTrigger.Trigger((int)CombatEventId.EvtAfterPutToStorage, storeBlock);
            // The putting-in achievement fires only when something went into the slot, while the
            // use achievement counts every replace.
            if (!storeBlock.IsEmpty)
            {
                TriggerAchievement("PutObjectToStoreArea", storeBlock);
            }
            TriggerAchievement("UseStoreArea");
            // Starts the cooldown again, so IsReplaceReady must clear before the next replace.
            ReplaceCD = prop.ReplaceCd;
            OnReplace(target);
            EndOperate();
            return true;
        }

        #endregion
    }
}
