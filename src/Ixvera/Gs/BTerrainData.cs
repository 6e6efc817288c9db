using System.Collections.Generic;
using Swift.Lib;
using Ixvera.Common;

namespace Ixvera.Gs
{
    /// <summary>
    /// The terrain of one board cell (lava, rock, cliff, vine...), made from a TerrainInfo row.
    /// Every cell has one; only Create enables it, and Destroy keeps Info, Name and Model so that
    /// the view can still show the terrain going away.
    /// The row's baseProp holds lifeTime (rounds, 0 or less for ever), hideLife, canUpgrade,
    /// canReplace, autoRemove, deadRemove, destroyRemove, canDragOut, canDrop, canSpawnNew,
    /// canPutToStorage, haveCollider and isTrigger (plus sound, soundLoop and lifeIcon for the
    /// view). A piece may slide out of the cell when canDragOut and in when canDrop and every
    /// crossCondtions entry passes. The trigger (triggerConditions, then triggerEffects) acts on
    /// the piece standing on the cell at the end of each round when the terrain is a trigger, or,
    /// for a Border terrain, on a piece pushed over the board's edge (TriggerCollision, asked by
    /// the swipe); triggerNewBorn acts on each new piece put on the cell. At the end of each round,
    /// when it can upgrade and its growCondtions pass for the piece on it, the terrain grows a
    /// level (one model per level); it goes when its cell was emptied (destroyRemove) or the
    /// monster died (deadRemove); and its life counts down (it goes when the life runs out, if
    /// autoRemove).
    /// </summary>
    public class BTerrainData
    {
        public List<TCondition> crossConditions = new List<TCondition>();

        private List<TCondition> growConditions = new List<TCondition>();
        private List<TCondition> triggerConditions = new List<TCondition>();
        private List<TColliderEffect> triggerEffects = new List<TColliderEffect>();
        private List<TColliderEffect> newBornEffects = new List<TColliderEffect>();
        private Combat cob;
        private CombatEventTrigger.EventEntry roundEndEntry;
        private CombatEventTrigger.EventEntry newBornEntry;
        private bool canDragOut = true;
        private bool canDrop = true;
        private bool canSpawnNew = true;
        private bool canPutToStorage = true;
        private int lifeTime;

        public BTerrainData(BlockData data)
        {
            Block = data;
            Level = 1;
            CanReplace = true;
        }

        /// <summary>
        /// Puts the terrain of info at level (kept within the row's models) on the cell, in place
        /// of one already there unless that one cannot be replaced. Returns whether it was made.
        /// </summary>
        public bool Create(Combat combat, TerrainInfo info, int level)
        {
            if (combat == null || info == null)
            {
                return false;
            }
            if (Enable)
            {
                if (!CanReplace)
                {
                    return false;
                }
                Release();
            }
            cob = combat;
            Info = info;
            Name = info.name;
            Level = level < 1 ? 1 : (level > ModelCount ? ModelCount : level);
            Dbase prop = info.baseProp != null ? info.baseProp : new Dbase();
            MaxLifeTime = 0;
            LifeTime = prop.QueryInt("lifeTime") > 0 ? prop.QueryInt("lifeTime") : 0;
            HideLife = prop.QueryBoolean("hideLife");
            CanUpgrade = ReadBool(prop, "canUpgrade", false);
            CanReplace = ReadBool(prop, "canReplace", true);
            AutoRemove = ReadBool(prop, "autoRemove", true);
            DeadRemove = ReadBool(prop, "deadRemove", false);
            DestroyRemove = ReadBool(prop, "destroyRemove", false);
            canDragOut = ReadBool(prop, "canDragOut", true);
            canDrop = ReadBool(prop, "canDrop", true);
            canSpawnNew = ReadBool(prop, "canSpawnNew", canDrop);
            canPutToStorage = ReadBool(prop, "canPutToStorage", canDragOut);
            TriggerType = info.triggerType;
            crossConditions = TerrainTool.CreateConditions(info.crossCondtions);
            growConditions = TerrainTool.CreateConditions(info.growCondtions);
            triggerConditions = TerrainTool.CreateConditions(info.triggerConditions);
            triggerEffects = TerrainTool.CreateColliderEffects(info.triggerEffects);
            newBornEffects = TerrainTool.CreateColliderEffects(info.triggerNewBorn);
            HaveCollider = ReadBool(prop, "haveCollider", triggerEffects.Count > 0);
            IsTrigger = ReadBool(prop, "isTrigger", HaveCollider && TriggerType != TColliderTriggerType.Border);
            Dir = 0;
            Partner = null;
            HasProcessed = false;
            Enable = true;
            roundEndEntry = cob.EventTrigger.Register((int)CombatEventId.EvtRoundEnd, OnRoundEnd);
            newBornEntry = cob.EventTrigger.Register((int)CombatEventId.EvtPutNextToBlock, OnPutNext);
            return true;
        }

        private static bool ReadBool(Dbase prop, string key, bool defaultValue)
        {
            return prop.ContainsKey(key) ? prop.QueryBoolean(key) : defaultValue;
        }

        /// <summary>
        /// Takes the terrain off the cell, and off its partner's cell too when destroyPartner.
        /// </summary>
        public void Destroy(bool destroyPartner)
        {
            if (!Enable)
            {
                return;
            }
            Release();
            Enable = false;
            LifeTime = 0;
            HasProcessed = false;
            var partner = Partner;
            Partner = null;
            if (partner != null && partner.Partner == this)
            {
                partner.Partner = null;
                if (destroyPartner && partner.Enable)
                {
                    partner.Destroy(false);
                    cob.AppendMoveEndTerrainData(partner);
                }
            }
        }

        private void Release()
        {
            if (cob != null)
            {
                cob.EventTrigger.UnRegister(roundEndEntry);
                cob.EventTrigger.UnRegister(newBornEntry);
            }
            roundEndEntry = null;
            newBornEntry = null;
        }

        public bool CanDragOut()
        {
            return !Enable || canDragOut;
        }

        /// <summary>
        /// Whether the piece data (still on its own cell) may slide into this cell.
        /// </summary>
        public bool CanDrop(BlockData data)
        {
            if (!Enable)
            {
                return true;
            }
            return canDrop && Check(crossConditions, data);
        }

        public bool CanSpawnNew()
        {
            return !Enable || canSpawnNew;
        }

        public bool CanPutToStorage()
        {
            return !Enable || canPutToStorage;
        }

        public bool CanTriggerCollision(BlockData data)
        {
            if (!Enable || !HaveCollider || triggerEffects.Count == 0)
            {
                return false;
            }
            return Check(triggerConditions, data);
        }

        private bool Check(List<TCondition> list, BlockData data)
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (!list[i].Check(cob, this, data))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The piece data collides with the terrain: when the trigger's conditions hold, its
        /// effects act on the piece. destroyed tells whether the piece left (burnt, fallen,
        /// carried away). Returns whether the trigger fired.
        /// </summary>
        public bool TriggerCollision(BlockData data, out bool destroyed)
        {
            destroyed = false;
            if (!CanTriggerCollision(data))
            {
                return false;
            }
            for (int i = 0; i < triggerEffects.Count; i++)
            {
                if (triggerEffects[i].Trigger(cob, this, data))
                {
                    destroyed = true;
                    break;
                }
            }
            TriggerCollisionAfter(data);
            return true;
        }

        /// <summary>
        /// After the terrain acted: it is done for this round, the view is told when the move ends,
        /// and the terrain's action (its name as action id, "from" the terrain's cell, "target"
        /// the piece's cell) is announced.
        /// </summary>
        public void TriggerCollisionAfter(params object[] args)
        {
            HasProcessed = true;
            if (cob == null)
            {
                return;
            }
            cob.AppendMoveEndTerrainData(this);
            var param = new Dictionary<string, object>();
            param.Add("from", Block);
            param.Add("terrain", this);
            if (args != null && args.Length > 0 && args[0] is BlockData)
            {
                param.Add("target", args[0]);
            }
            cob.OnCastAction(Name, param);
        }

        /// <summary>
        /// The terrain acts on the piece standing on its cell, once a round unless force.
        /// </summary>
        public bool TriggerInternalCollision(bool force)
        {
            if (!Enable || (HasProcessed && !force) || Block.IsEmpty)
            {
                return false;
            }
            bool destroyed;
            return TriggerCollision(Block, out destroyed);
        }

        /// <summary>
        /// A new piece (data) was put on the cell, coming from dir: triggerNewBorn acts on it.
        /// </summary>
        public bool TriggerNewBornCollision(BlockData data, int dir)
        {
            if (!Enable || newBornEffects.Count == 0 || data == null || data.IsEmpty)
            {
                return false;
            }
            for (int i = 0; i < newBornEffects.Count; i++)
            {
                if (newBornEffects[i].Trigger(cob, this, data))
                {
                    break;
                }
            }
            TriggerCollisionAfter(data, dir);
            return true;
        }

        /// <summary>
        /// A trigger terrain acts at once on the piece that was on the cell before it.
        /// </summary>
        public bool TriggerOnCreated()
        {
            if (!Enable || !IsTrigger)
            {
                return false;
            }
            return TriggerInternalCollision(true);
        }

        private void OnRoundEnd(params object[] args)
        {
            if (!Enable)
            {
                return;
            }
            bool changed = false;
            if (IsTrigger && !HasProcessed)
            {
                changed = TriggerInternalCollision(false);
            }
            if (Enable && CanUpgrade && growConditions.Count > 0 && Level < ModelCount && Check(growConditions, Block))
            {
                Level++;
                changed = true;
            }
            if (Enable && ((DestroyRemove && Block.IsEmpty) || (DeadRemove && cob.Enemy != null && cob.Enemy.IsDead)))
            {
                Destroy(true);
                changed = true;
            }
            if (Enable && LifeTime > 0)
            {
                LifeTime--;
                changed = true;
                if (LifeTime == 0 && AutoRemove)
                {
                    Destroy(true);
                }
            }
            HasProcessed = false;
            if (changed)
            {
                cob.AppendMoveEndTerrainData(this);
                cob.ProcessTerrainMoveEnd(0);
            }
        }

        private void OnPutNext(params object[] args)
        {
            if (args != null && args.Length > 0 && args[0] == Block)
            {
                TriggerNewBornCollision(Block, 0);
            }
        }

        private int ModelCount
        {
            get { return Info != null && Info.model != null && Info.model.Length > 0 ? Info.model.Length : 1; }
        }

        public BlockData Block { get; private set; }

        public TerrainInfo Info { get; private set; }

        public string Name { get; private set; }

        /// <summary>
        /// The row's model of the current level (the name when the row has none).
        /// </summary>
        public string Model
        {
            get
            {
                if (Info == null || Info.model == null || Info.model.Length == 0)
                {
                    return Name;
                }
                return Info.model[(Level > ModelCount ? ModelCount : Level) - 1];
            }
        }

        public int Level { get; set; }

        /// <summary>
        /// 0 none, 1 the left and right sides, 2 the top and bottom (TerrainTool.FindTerrainSide);
        /// a moving terrain's way (1 up, 2 right, 3 down, 4 left).
        /// </summary>
        public int Dir { get; set; }

        /// <summary>
        /// Rounds left, 0 for a terrain that stays; setting more than MaxLifeTime raises it.
        /// </summary>
        public int LifeTime
        {
            get { return lifeTime; }
            set
            {
                lifeTime = value;
                if (lifeTime > MaxLifeTime)
                {
                    MaxLifeTime = lifeTime;
                }
            }
        }

        public int MaxLifeTime { get; private set; }

        public bool HideLife { get; private set; }

        public bool Enable { get; set; }

        public BTerrainData Partner { get; set; }

        public TColliderTriggerType TriggerType { get; set; }

        public bool IsTrigger { get; private set; }

        public bool HaveCollider { get; private set; }

        public bool HasProcessed { get; set; }

        public bool CanUpgrade { get; private set; }

        public bool CanReplace { get; private set; }

        public bool AutoRemove { get; private set; }

        public bool DeadRemove { get; private set; }

        public bool DestroyRemove { get; private set; }
    }
}
