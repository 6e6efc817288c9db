/*
 * Grants card rewards described by a Dbase with "cardId", "num" and an optional "from" key, the
 * shape BonusUtil.BuildCardBonus produces. DoBonus checks the card against ConfigMgr and requires
 * a positive count before changing anything. It then adds the count to the player's card record
 * and sets the profile's new-card flag. In chapter or battle mode it also reports an analytics
 * design event carrying the new balance. GetBonusDesc shows the localized "Card" label followed by
 * x and the count.
 */
using UnityEngine;
using Swift.Lib;
using Ixvera.Common;

namespace Ixvera.Gs
{
	// 奖励卡牌
	public class BonusCardFunc : BonusFunc
	{
		/// <summary>
		/// 给予奖励的方式
		/// </summary>
		/// <value>The func type.</value>
		public override int FuncType {
			get {
				// Matches the "type" value BonusUtil.BuildCardBonus writes, so descriptors built
				// there are handled by this class.
				return FUNCTYPE_CARD;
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
			int cardId = db.QueryInt ("cardId");
			int num = db.QueryInt ("num");
			string from = db.QueryString("from");
			// A non-empty "from" replaces the caller's reason, and that reason is what the
			// analytics events below report.
			if (!string.IsNullOrEmpty(from))
				reason = from;
			CardInfo card = ConfigMgr.Instance.GetCard (cardId);
			// Unknown card ids, and counts of zero or less, return before any change, so nothing
			// is added or logged.
			if (card == null)
				return;
			if (num <= 0)
				return;
			CardData data = player.Cards.AddCard (cardId);
			// The count is added to the record AddCard returns; e.g. Count 2 plus num 3 gives 5,
			// which is the Balance logged below.
			data.Count += num;
			player.Profile.GetNewCard = true;
			// Balance is read after the addition, so it reports the post-reward count; game modes
			// other than chapter and battle log nothing.
			if (player.Profile.GameMode == GlobalConst.GameMode_Chapter) {
				//道具变化设计
				GA_GuildTask_Util.OnGADesign ("Design:Item:Card_Source", reason,
					new GA_GuildTask_Util.GA_EVENT_PARAM ("Amount", num.ToString ()),
					new GA_GuildTask_Util.GA_EVENT_PARAM ("Balance", player.Cards.GetCard (cardId).Count.ToString ()),
					new GA_GuildTask_Util.GA_EVENT_PARAM ("ItemID", cardId.ToString ()),
					new GA_GuildTask_Util.GA_EVENT_PARAM ("ChapterID", player.Profile.CurrentChapter.ToString ()),
					new GA_GuildTask_Util.GA_EVENT_PARAM ("StageID", player.Profile.CurrentStage.ToString ()));
			}

            if (player.Profile.GameMode == GlobalConst.GameMode_Battle)
            {
                //道具变化设计
                GA_GuildTask_Util.OnGADesign("Design:Item:Card_Source", reason,
                    new GA_GuildTask_Util.GA_EVENT_PARAM("Amount", num.ToString()),
                    new GA_GuildTask_Util.GA_EVENT_PARAM("Balance", player.Cards.GetCard(cardId).Count.ToString()),
                    new GA_GuildTask_Util.GA_EVENT_PARAM("ItemID", cardId.ToString()),
                    new GA_GuildTask_Util.GA_EVENT_PARAM("ChapterID", player.Profile.CurrentChapter.ToString()),
                    new GA_GuildTask_Util.GA_EVENT_PARAM("StageID", player.Profile.CurrentStage.ToString()));
            }
        }

		public override string GetBonusDesc(Dbase db)
		{
			return string.Format("{0}x{1}", LanguageMgr.Instance.GetValue("Card"), db.QueryInt("num"));
		}
	}
}
