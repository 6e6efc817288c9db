using Ixvera.Common;
using Ixvera.Gs;

namespace MileTro
{
	/// <summary>
	/// Passes when the stars won in the normal campaign reach cfg[1] (inclusive). No player means
	/// fail.
	/// </summary>
	public class TriggerCollectStars : TriggerBase
	{
        int stars;

        public override void Init(string[] cfg)
        {
            stars = int.Parse(cfg[1]);
        }

        public override bool Run(params object[] args)
        {
            if (PlayerMgr.Instance.Player == null)
            {
                return false;
            }

            return CommonLayerExtra.GetStagesStars(PlayerMgr.Instance.Player, (int)Difficulty.Normal) >= stars;
        }
    }
}
