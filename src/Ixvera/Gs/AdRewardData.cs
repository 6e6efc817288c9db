using System.Collections.Generic;
using Swift;
using Swift.Lib;
using Ixvera.Common;

namespace Ixvera.Gs
{
    /// <summary>
    /// How often today the player took one ad reward, indexed by the ad reward id: "rewardTimes".
    /// </summary>
    public class AdRewardData : PlayerEntity
    {
        public int RewardTimes { get { return data.QueryInt("rewardTimes"); } set { Set("rewardTimes", value); } }

        public AdRewardInfo Cfg
        {
            get
            {
                AdRewardInfo info = null;
                Dictionary<int, AdRewardInfo> infos = ConfigMgr.Instance.GetAdRewards();
                if (infos != null)
                    infos.TryGetValue(int.Parse(Index), out info);
                return info;
            }
        }
    }

    /// <summary>
    /// Section "adReward", ad reward id to fields; the server resets it daily.
    /// </summary>
    public class AdRewardContainer : PlayerEntityContainer<AdRewardData>
    {
        public AdRewardContainer(IDataDomain domain, Dbase data)
            : base(domain, "adReward", null, data)
        {
        }

        /// <summary>
        /// The record of that ad reward, created with no times taken when there is none yet.
        /// </summary>
        public AdRewardData GetData(int id)
        {
            AdRewardData data = Query(id.ToString());
            if (data == null)
                data = New(id.ToString(), new Dbase("rewardTimes", 0));
            return data;
        }
    }
}
