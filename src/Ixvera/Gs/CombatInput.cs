using Swift.Lib;

namespace Ixvera.Gs
{
    /// <summary>
    /// Everything needed to build, and so to replay, one combat: which stage, the seed of its
    /// random sequence, the equipped cards and the saved state the server keeps between combats.
    /// CardsInfo holds "cards" (card ids), "levels" and "skillLevels" (same order), and
    /// "talents" (talent type as text to its level). In a replay the operation record is the
    /// "oper" entry of clientArgs, as BuildClientResult or ExportOperate wrote it.
    /// </summary>
    public class CombatInput
    {
        public int StageId;
        public int SubStage;
        public int Type;
        public string Version;
        public int StageVersion;
        public int RandomSeed;
        public int CombatGuid;
        public int CampginProgress;
        public bool IsInReplay;
        public Dbase CardsInfo;
        public Dbase StoredDb;
        public Dbase OpponentData;
        public Dbase clientArgs;
        public Dbase serverArgs;

        public CombatInput()
        {
        }
    }
}
