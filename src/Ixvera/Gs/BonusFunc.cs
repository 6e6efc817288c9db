using Swift.Lib;
using Ixvera.Common;

namespace Ixvera.Gs
{
    /// <summary>
    /// Grants one kind of reward. A reward record (see BonusUtil) has "type" (one of the FUNCTYPE
    /// values, the same numbers as BonusType), "num" and "from"; card, overflow and box records
    /// add their id. BonusMgr picks the function by the record's type.
    /// </summary>
    public abstract class BonusFunc
    {
        public const int FUNCTYPE_COIN = (int)BonusType.Coin;
        public const int FUNCTYPE_GEM = (int)BonusType.Gem;
        public const int FUNCTYPE_EXP = (int)BonusType.Exp;
        public const int FUNCTYPE_CLEAR_TICKET = (int)BonusType.ClearTick;
        public const int FUNCTYPE_HEART = (int)BonusType.Heart;
        public const int FUNCTYPE_CARD = (int)BonusType.Card;
        public const int FUNCTYPE_RUNE = (int)BonusType.Rune;
        public const int FUNCTYPE_BOX = (int)BonusType.Box;
        public const int FUNCTYPE_DIAMOND = (int)BonusType.DiamondEx;
        public const int FUNCTYPE_CHIP = (int)BonusType.Draw;
        public const int FUNCTYPE_CARD_OVERFLOW = (int)BonusType.CardPiece;

        public abstract int FuncType { get; }

        /// <summary>
        /// Null when the record can be granted to the player, else the reason it cannot.
        /// </summary>
        public abstract string CheckCanBonus(PlayerData player, Dbase db);

        public abstract void DoBonus(PlayerData player, Dbase db, string reason, params string[] args);

        /// <summary>
        /// The reward as shown to the player, e.g. "Coin x100".
        /// </summary>
        public abstract string GetBonusDesc(Dbase db);
    }
}
