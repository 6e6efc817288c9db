/*
 * Holds the state of one board cell: emptiness, type code, element level, sword level, lifetime
 * and hint, plus terrain created on demand and extra data created with the cell. The type code
 * decides which level counts. Plain swords use SwordLv; fire, ice and hero use Level; fire and ice
 * swords use both; special items have their own level cap.
 */
namespace Ixvera.Gs
{
    using Ixvera.Common;
    using System;
    using Swift;
    using XLua;

    public class BlockData
    {
        public int Row;
        public int Col;

        public BlockData()
        {
            IsEmpty = true;
            Level = 0;
            SwordLv = 0;
            ExtraData = new BlockExtraData(this);
        }

        /// <summary>
        /// Logs an error when a sword-bearing cell has a sword level of 0 or below; it only reports
        /// the problem and changes nothing.
        /// </summary>
        private void Check()
        {
            if (IsSword || IsFireSword || IsIceSword)
            {
                if (SwordLv <= 0)
                {
                    LogManager.Instance.Error("check sword lv0", new object[0]);
                }
            }
        }

        /// <summary>
        /// Switching to fire, ice or hero drops any sword level, and switching to a plain sword
        /// drops the element level. Every change restarts LifeTime, while IsEmpty is left as it
        /// was.
        /// </summary>
        public void ChangeType(int type)
        {
            Type = type;
            if (IsFire || IsIce || IsHero)
            {
                SwordLv = 0;
            }
            if (IsSword)
            {
                Level = 0;
            }
            LifeTime = 0;
        }

        /// <summary>
        /// Resets the cell to an empty cell of type 0, including its hint and extra data, but keeps
        /// Row, Col and any terrain.
        /// </summary>
        public void Clear()
        {
            IsEmpty = true;
            Level = 0;
            SwordLv = 0;
            Type = 0;
            LifeTime = 0;
            HintLevel = HintLevel.None;
            if (ExtraData != null)
            {
                ExtraData.Clear();
            }
        }

        /// <summary>
        /// Copies the cell content from another block. The hint is copied only when requested, Row,
        /// Col and Terrain stay unchanged, and a null source throws on its first access.
        /// </summary>
        public void Copy(BlockData data, bool copyHint = false)
        {
            IsEmpty = data.IsEmpty;
            Level = data.Level;
            SwordLv = data.SwordLv;
            Type = data.Type;
            LifeTime = data.LifeTime;
            if (copyHint)
            {
                HintLevel = data.HintLevel;
            }
            ExtraData.Copy(data.ExtraData);
        }

        /// <summary>
        /// A single level goes to SwordLv for sword-bearing types and to Level for all others; the
        /// other level keeps its previous value.
        /// </summary>
        public void Copy(int type, int level)
        {
            IsEmpty = false;
            Type = type;
            if (IsSword || IsFireSword || IsIceSword)
            {
                SwordLv = level;
            }
            else
            {
                Level = level;
            }
        }

        public void Copy(int type, int elementLv, int swordLv)
        {
            IsEmpty = false;
            Type = type;
            SwordLv = swordLv;
            Level = elementLv;
        }

        public void InitTerrainData()
        {
            if (Terrain == null)
            {
                Terrain = new BTerrainData(this);
            }
        }

        /// <summary>
        /// Fire and ice swords raise both levels; for example, a fire sword at Level 2 and SwordLv
        /// 2 becomes 3 and 3. Both results are then clamped, so a level already at its cap stays
        /// there.
        /// </summary>
        public void LevelUp()
        {
            if (IsSword)
            {
                SwordLv++;
            }
            else if (IsFireSword || IsIceSword)
            {
                Level++;
                SwordLv++;
            }
            else
            {
                Level++;
            }
            if (Level > GlobalConst.Combat_Element_Level_MAX)
            {
                Level = GlobalConst.Combat_Element_Level_MAX;
            }
            if (SwordLv > GlobalConst.Combat_Element_Sword_Level_MAX)
            {
                SwordLv = GlobalConst.Combat_Element_Sword_Level_MAX;
            }
        }

        /// <summary>
        /// A plain sword compares only its sword level, a fire or ice sword needs both level and
        /// propLv covered, and other types compare Level. For example, a fire sword at SwordLv 2
        /// and Level 3 matches level 2 with propLv 3, but does not match level 3.
        /// </summary>
        public bool IsUpSame(int type, int level, int propLv)
        {
            if (type != Type)
            {
                return false;
            }
            if (IsSword)
            {
                if (level <= SwordLv)
                {
                    return true;
                }
            }
            else if (IsFireSword || IsIceSword)
            {
                if (level <= SwordLv && propLv <= Level)
                {
                    return true;
                }
            }
            else if (level <= Level)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Hero swords and any type not listed here are left unchanged.
        /// </summary>
        public void ToMaxLevel()
        {
            if (IsSword)
            {
                SwordLv = GlobalConst.Combat_Element_Sword_Level_MAX;
            }
            else if (IsFire || IsIce || IsHero)
            {
                Level = GlobalConst.Combat_Element_Level_MAX;
            }
            else if (IsSpecial)
            {
                Level = GlobalConst.Combat_Special_Element_Level_Max;
            }
            else if (IsFireSword || IsIceSword)
            {
                SwordLv = GlobalConst.Combat_Element_Sword_Level_MAX;
                Level = GlobalConst.Combat_Element_Level_MAX;
            }
        }

        public override string ToString()
        {
            return string.Format("[{4}_{5}: IsEmpty={0}, Level={1}, SwordLv={2}, Type={3}]", IsEmpty, Level, SwordLv, Type, Row, Col);
        }

        public bool IsEmpty { get; set; }

        public int Level { get; set; }

        public int SwordLv { get; set; }

        public int LifeTime { get; set; }

        public int Type { get; private set; }

        public HintLevel HintLevel { get; set; }

        /// <summary>
        /// Fire, ice and hero check Level, special items check Level against the special cap, and
        /// plain swords check SwordLv. Any other type, including hero sword and empty type 0, needs
        /// both caps reached.
        /// </summary>
        public bool IsMaxLevel
        {
            get
            {
                if (IsFire || IsIce || IsHero)
                {
                    return Level >= GlobalConst.Combat_Element_Level_MAX;
                }
                if (IsFireStone || IsIceStone || IsBook || IsCoin || IsBox)
                {
                    return Level >= GlobalConst.Combat_Special_Element_Level_Max;
                }
                if (IsSword)
                {
                    return SwordLv >= GlobalConst.Combat_Element_Sword_Level_MAX;
                }
                return Level >= GlobalConst.Combat_Element_Level_MAX && SwordLv >= GlobalConst.Combat_Element_Sword_Level_MAX;
            }
        }

        public bool IsHero { get { return Type == 1; } }

        public bool IsSword { get { return Type == 2; } }

        public bool IsFire { get { return Type == 3; } }

        public bool IsIce { get { return Type == 4; } }

        public bool IsHeroSword { get { return Type == 5; } }

        public bool IsFireSword { get { return Type == 6; } }

        public bool IsIceSword { get { return Type == 7; } }

        public bool HasSword { get { return IsSword || IsFireSword || IsIceSword; } }

        public bool IsFireStone { get { return Type == 8; } }

        public bool IsIceStone { get { return Type == 9; } }

        public bool IsBook { get { return Type == 10; } }

        public bool IsCoin { get { return Type == 11; } }

        public bool IsBox { get { return Type == 12; } }

        public bool IsStone { get { return IsFireStone || IsIceStone; } }

        public bool IsSpecial { get { return IsFireStone || IsIceStone || IsBook || IsCoin || IsBox; } }

        public BTerrainData Terrain { get; private set; }

        public BlockExtraData ExtraData { get; private set; }
    }
}
