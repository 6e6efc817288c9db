using Swift.Lib;

namespace Ixvera.Gs
{
    /// <summary>
    /// A stage-guess combat: one stage of the guess difficulty, fought like a campaign stage but
    /// with no star tasks; its reward is the stage's fixed reward, given by the server.
    /// </summary>
    public class GuessCombat : Combat
    {
        public GuessCombat(CombatInput input) : base(input) { }

        #region override

        public override Dbase BuildClientResult()
        {
            var data = base.BuildClientResult();
            data["score"] = GetScore();
            return data;
        }

        #endregion
    }
}
