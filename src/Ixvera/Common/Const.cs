/*
 * Groups shared integer and string constants into small classes, alongside two plain data holders,
 * TerrainInfo and TerrainRandomRuleInfo, whose public fields other code fills in. The constant
 * classes hold only const members, so callers read them through the type name and any instance
 * carries no state.
 */
using Swift.Lib;
using Swift;
namespace Ixvera.Common
{
    /// <summary>
    /// All fields are public and have no initializers, and the constructor is empty, so name and
    /// every array field stay null until assigned. Readers must check them before indexing.
    /// </summary>
    public class TerrainInfo
    {
        public string name;
        public string[] model;
        public Dbase baseProp;
        public string[] growCondtions;
        public string[] crossCondtions;
        public TColliderTriggerType triggerType;
        public string[] triggerConditions;
        public string[] triggerEffects;
        public string[] triggerNewBorn;

        public TerrainInfo()
        {
        }
    }
    public class TerrainRandomRuleInfo
    {
        /// <summary>
        /// round starts null because the empty constructor allocates nothing.
        /// </summary>
        public int[] round;
        public TerrainRandomRuleInfo()
        {
        }
    }
    public class SyncConst
    {
        /// <summary>
        /// The values 0, 1 and 2 are distinct, so each name stands for exactly one value in a
        /// comparison or switch.
        /// </summary>
        public const int PLAYER = 0;
        public const int SERVER = 1;
        public const int Rank = 2;
        public SyncConst()
        {
        }
    }

    public class StageDiffculty
    {
        public const int Normal = 1;
        public const int Hard = 2;
        public const int Challenge = 3;
        public const int Survive = 4;
        public const int Guess = 5;
        public const int Pvp = 6;
        public const int SelectCard = 7;

        public StageDiffculty()
        {
        }
    }
    public class StageCheckType
    {
        public const int Move = 1;
        public const int Time = 2;
        /// <summary>
        /// CheckRound is an alias of Move, so both equal 1 and a stored value cannot tell which
        /// name was used.
        /// </summary>
        public const int CheckRound = Move;

        public StageCheckType()
        {
        }
    }
    public class ShopChapterType
    {
        /// <summary>
        /// Each string constant's value is the same text as its own name.
        /// </summary>
        public const string IceDragonCard = "IceDragonCard";
        public const string FireDragonCard = "FireDragonCard";
        public const string NormalBox = "NormalBox";

        public ShopChapterType()
        {
        }
    }
    public class SigningType
    {
        public const int FirstWeek = 1;
        public const int NormalWeek = 2;

        public SigningType()
        {
        }
    }
    public class ShopBuyType
    {
        /// <summary>
        /// The values run from 1 through 10 with no gaps or repeats, so each buy type has its own
        /// integer.
        /// </summary>
        public const int BuyGem = 1;
        public const int BuyCoin = 2;
        public const int BuyClearTick = 3;
        public const int BuyCard = 4;
        public const int BuyHeart = 5;
        public const int BuyBox = 6;
        public const int BuyChapter = 7;
        public const int BuyActivity = 8;
        public const int BuyDaily = 9;
        public const int BuyMonthCard = 10;
        public ShopBuyType()
        {
        }
    }
    public class SpecialSignType
    {
        public const int FristDrawCard = 1;
        public SpecialSignType()
        {
        }
    }
    public class TalentType
    {
        public const int Sword = 1;
        public const int MagicBox = 2;
        public const int EnergyBottle = 3;
        public TalentType()
        {
        }
    }
    public class UserOperId
    {
        public const int OpenRankDlg = 1;
        public const int WacthRecord = 2;
        public UserOperId()
        {
        }
    }
}
