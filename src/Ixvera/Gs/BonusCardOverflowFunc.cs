using UnityEngine;
using Swift.Lib;
using Ixvera.Common;

namespace Ixvera.Gs
{
	/// <summary>
	/// Pays the coin value of surplus cards; "num" holds coins, as BuildOverflowBonus stores them,
	/// not a card count.
	/// </summary>
	public class BonusCardOverflowFunc : BonusFunc
	{
		/// <summary>
		/// 给予奖励的方式
		/// </summary>
		/// <value>The func type.</value>
		public override int FuncType {
			get {
				return FUNCTYPE_CARD_OVERFLOW;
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
			// "cardId" in the record is ignored here; only the coin amount is granted.
			player.Profile.AddCoin(num);
		}

		/// <summary>
		/// The number shown is coins, so it is labelled with the "Coin" text.
		/// </summary>
		public override string GetBonusDesc(Dbase db)
		{
			return string.Format("{0}x{1}", LanguageMgr.Instance.GetValue("Coin"), db.QueryInt("num"));
		}
	}
}
