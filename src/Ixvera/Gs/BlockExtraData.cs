using Ixvera.Common;

namespace Ixvera.Gs
{
    /// <summary>
    /// The extra prop a piece carries (PropType, an ExtraProp row: 1 frozen, 2 poisoned, 3 bomb):
    /// it counts down LifeTime with the rounds, and when it runs out its effect (EPropEffect, from
    /// the row's "effect") acts on the piece. NoEnergy (a piece that gives no energy when made) is
    /// kept apart from the prop; both go with the piece when it moves and are cleared with it.
    /// </summary>
    public class BlockExtraData
    {
        private ExtraPropInfo info;

        public BlockExtraData(BlockData block)
        {
            Block = block;
        }

        public void Clear()
        {
            info = null;
            PropType = 0;
            LifeTime = 0;
            NoEnergy = false;
            Enable = false;
            ExtraDataFrom = ExtraDataFrom.None;
        }

        public void Copy(BlockExtraData other)
        {
            if (other == null)
            {
                Clear();
                return;
            }
            info = other.info;
            PropType = other.PropType;
            LifeTime = other.LifeTime;
            NoEnergy = other.NoEnergy;
            Enable = other.Enable;
            ExtraDataFrom = other.ExtraDataFrom;
        }

        /// <summary>
        /// Puts prop on the piece, replacing one it had; an empty cell or a missing row takes
        /// nothing.
        /// </summary>
        public bool SetProp(int prop, ExtraPropInfo info)
        {
            if (info == null || prop <= 0 || Block == null || Block.IsEmpty)
            {
                return false;
            }
            this.info = info;
            PropType = (byte)prop;
            LifeTime = info.lifeTime;
            if (info.noEnergy)
            {
                NoEnergy = true;
            }
            Enable = true;
            ExtraDataFrom = ExtraDataFrom.Origin;
            return true;
        }

        /// <summary>
        /// Two pieces carrying different props cannot become one piece.
        /// </summary>
        public bool IsMutex(BlockData other)
        {
            if (other == null || !Enable || !other.ExtraData.Enable)
            {
                return false;
            }
            return PropType != other.ExtraData.PropType;
        }

        /// <summary>
        /// The prop's effect acts once its LifeTime has run out; the prop ends either way.
        /// </summary>
        public void TriggerTimeout(Combat sender)
        {
            if (!Enable)
            {
                return;
            }
            var current = info;
            var block = Block;
            Enable = false;
            PropType = 0;
            LifeTime = 0;
            ExtraDataFrom = ExtraDataFrom.None;
            info = null;
            if (current == null || string.IsNullOrEmpty(current.effect))
            {
                return;
            }
            var effect = ExtraPropTool.GetEffect(current.effect);
            if (effect != null)
            {
                effect.TriggerTimeout(sender, block, current.paras != null ? current.paras : new string[0]);
            }
        }

        /// <summary>
        /// The piece carrying this prop joins triggerBlockData (CanTrigger): the prop passes on to
        /// the joined piece with its remaining life. copied tells whether it did.
        /// </summary>
        public bool TriggerCollision(Combat sender, BlockData triggerBlockData, out bool copied)
        {
            copied = false;
            if (!CanTrigger(Block, triggerBlockData))
            {
                return false;
            }
            var target = triggerBlockData.ExtraData;
            target.info = info;
            target.PropType = PropType;
            target.LifeTime = LifeTime;
            target.Enable = true;
            target.ExtraDataFrom = ExtraDataFrom.Copy;
            copied = true;
            if (sender != null)
            {
                sender.OnSetBlockExtraProp(triggerBlockData);
            }
            return true;
        }

        /// <summary>
        /// Whether the pieces may join as far as their props go: a prop that forbids joining
        /// (the row's noCombine, e.g. a frozen piece) holds on either side, and two different props
        /// never join.
        /// </summary>
        public static bool CanCombine(BlockData thisExtra, BlockData otherExtra)
        {
            if (thisExtra == null || otherExtra == null)
            {
                return true;
            }
            if (IsLocked(thisExtra.ExtraData) || IsLocked(otherExtra.ExtraData))
            {
                return false;
            }
            return !thisExtra.ExtraData.IsMutex(otherExtra);
        }

        /// <summary>
        /// Whether a piece with a prop (lhs) passes it on when it joins a piece without one (rhs).
        /// </summary>
        public static bool CanTrigger(BlockData lhs, BlockData rhs)
        {
            if (lhs == null || rhs == null || rhs.IsEmpty || lhs == rhs)
            {
                return false;
            }
            return lhs.ExtraData.Enable && !rhs.ExtraData.Enable;
        }

        private static bool IsLocked(BlockExtraData extra)
        {
            return extra != null && extra.Enable && extra.info != null && extra.info.noCombine;
        }

        public BlockData Block { get; private set; }

        public byte PropType { get; private set; }

        public int LifeTime { get; set; }

        public bool NoEnergy { get; set; }

        public bool Enable { get; private set; }

        public ExtraDataFrom ExtraDataFrom { get; private set; }
    }
}
