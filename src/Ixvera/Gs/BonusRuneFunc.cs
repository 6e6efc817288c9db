/*
 * Grants rune currency from a Dbase holding "num" and an optional "from", the shape
 * BonusUtil.BuildRuneBonus produces. DoBonus adds the amount to the profile. In chapter or battle
 * mode it then reports two analytics design events, each carrying the amount, the post-add
 * balance, the chapter and the stage. GetBonusDesc labels the amount with the localized "Rune"
 * text.
 */
using UnityEngine;
using Swift.Lib;
using Ixvera.Common;

namespace Ixvera.Gs
{
	public class BonusRuneFunc : BonusFunc
	{
		/// <summary>
		/// 给予奖励的方式
		/// </summary>
		/// <value>The func type.</value>
		public override int FuncType {
			get {
				return FUNCTYPE_RUNE;
			}
		}

		/// <summary>
		/// 验证奖励是否成功
		/// </summary>
		/// <returns>The can bonus.</returns>
		/// <param name="player">Player.</param>
		/// <param name="db">Db.</param>
		public override string CheckCanBonus(PlayerData player,Dbase db)
		{
			return null;
		}

		/// <summary>
		/// 真正的增加
		/// </summary>
		/// <param name="player">Player.</param>
		/// <param name="db">Db.</param>
		/// <param name="reason">Reason.</param>
		/// <param name="args">Arguments.</param>
		public override void DoBonus(PlayerData player,Dbase db, string reason, params string[] args)
		{
			int num = db.QueryInt ("num");
			string from = db.QueryString("from");
			if (!string.IsNullOrEmpty(from))
				reason = from;
			player.Profile.AddRune(num);
			// Both events are sent after AddRune, so Balance already includes num.
			if (player.Profile.GameMode == GlobalConst.GameMode_Chapter) {
				// This event passes the raw "from" value, not the reason variable that may have
				// been replaced above.
				GA_GuildTask_Util.OnGADesign ("Design:Rune_Amount", from,
					new GA_GuildTask_Util.GA_EVENT_PARAM ("Amount", num.ToString ()),
					new GA_GuildTask_Util.GA_EVENT_PARAM ("Balance", player.Profile.Rune.ToString()),
					new GA_GuildTask_Util.GA_EVENT_PARAM ("ChapterID", player.Profile.CurrentChapter.ToString ()),
					new GA_GuildTask_Util.GA_EVENT_PARAM ("StageID", player.Profile.CurrentStage.ToString ()));
				// The event name embeds "from": a from of "Shop" yields
				// "Design:Currency:Rune:Chapter_Shop_Source". The current chapter is sent as the
				// second argument.
				GA_GuildTask_Util.OnGADesign ($"Design:Currency:Rune:Chapter_{from}_Source", player.Profile.CurrentChapter.ToString (),
					new GA_GuildTask_Util.GA_EVENT_PARAM ("Amount", num.ToString ()),
					new GA_GuildTask_Util.GA_EVENT_PARAM ("Balance", player.Profile.Rune.ToString()),
					new GA_GuildTask_Util.GA_EVENT_PARAM ("ChapterID", player.Profile.CurrentChapter.ToString ()),
					new GA_GuildTask_Util.GA_EVENT_PARAM ("StageID", player.Profile.CurrentStage.ToString ()));
			}

            if (player.Profile.GameMode == GlobalConst.GameMode_Battle)
            {
                GA_GuildTask_Util.OnGADesign("Design:Rune_Amount", from,
                    new GA_GuildTask_Util.GA_EVENT_PARAM("Amount", num.ToString()),
                    new GA_GuildTask_Util.GA_EVENT_PARAM("Balance", player.Profile.Rune.ToString()),
                    new GA_GuildTask_Util.GA_EVENT_PARAM("ChapterID", player.Profile.CurrentChapter.ToString()),
                    new GA_GuildTask_Util.GA_EVENT_PARAM("StageID", player.Profile.CurrentStage.ToString()));
                // Battle mode uses a PVP_ prefix in the event name instead of Chapter_, with the
                // same parameters and the same second argument.
                GA_GuildTask_Util.OnGADesign($"Design:Currency:Rune:PVP_{from}_Source", player.Profile.CurrentChapter.ToString(),
                    new GA_GuildTask_Util.GA_EVENT_PARAM("Amount", num.ToString()),
                    new GA_GuildTask_Util.GA_EVENT_PARAM("Balance", player.Profile.Rune.ToString()),
                    new GA_GuildTask_Util.GA_EVENT_PARAM("ChapterID", player.Profile.CurrentChapter.ToString()),
                    new GA_GuildTask_Util.GA_EVENT_PARAM("StageID", player.Profile.CurrentStage.ToString()));
            }
        }

		public override string GetBonusDesc(Dbase db)
		{
			// The count is read straight from "num"; e.g. num 50 gives the localized Rune text
			// followed by x50.
			return string.Format("{0}x{1}", LanguageMgr.Instance.GetValue("Rune"), db.QueryInt("num"));
		}
	}
}
