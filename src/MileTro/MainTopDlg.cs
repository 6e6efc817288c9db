/*
 * Shows the player's level, level progress, hearts with a refill countdown, coins and gems, and
 * redraws all of them through SetPropData. SetPropData runs on Start, whenever a synced
 * PlayerProfile changes, and on each daily refresh. Awake registers both hooks and OnDestroy
 * removes them. While hearts are below the level's maximum, a countdown runs to the next heart;
 * when it ends it updates the hearts and redraws, which starts the timer again.
 */
using Swift;
using Swift.Lib;
using Swift.Server;
using Ixvera.Common;
using Ixvera.Gs;
using XLua;
using UnityEngine;
using UnityEngine.UI;

namespace MileTro
{
	public class MainTopDlg : MonoBehaviour
	{
		Text levelText;
		Image levelProgress;
		Text levelProgressText;
		Text heartTimeText;
		Image heartProgress;
		Text heartProgressText;
		CountDownCtrl heartCountDown;
		Text coinText;
		Text gemText;

		void Awake()
		{
			var ucp = GetComponent <UICtrlPair> ();
			levelText = ucp.GetCtrlComponent <Text> ("LevelText");
			levelProgress = ucp.GetCtrlComponent <Image> ("LevelProgress");
			levelProgressText = ucp.GetCtrlComponent <Text> ("LevelProgressText");
			heartTimeText = ucp.GetCtrlComponent <Text> ("HeartTimeText");
			heartProgress = ucp.GetCtrlComponent <Image> ("HeartProgress");
			heartProgressText = ucp.GetCtrlComponent <Text> ("HeartProgressText");
			heartCountDown = ucp.GetCtrlComponent <CountDownCtrl> ("HeartCountDown");
			coinText = ucp.GetCtrlComponent <Text> ("CoinText");
			gemText = ucp.GetCtrlComponent <Text> ("GemText");

			// The key is this instance's ID, so each copy of the dialog registers on its own and
			// OnDestroy removes exactly this one.
			IDirtyObject.RegisterSyncRoutine (0, GetInstanceID().ToString(), OnSyncPlayerData);
			DailyRefreshMgr.Instance.onDailyRefresh += OnDailyRefresh;
		}

		void OnDestroy()
		{
			IDirtyObject.UnregisterSyncRoutine (0, GetInstanceID().ToString());
			DailyRefreshMgr.Instance.onDailyRefresh -= OnDailyRefresh;
		}

		void Start()
		{
			SetPropData ();
		}

		void OnSyncPlayerData(IDirtyObject d, Dbase db, Dbase dirtyFields)
		{
			if (d is PlayerProfile) {
				SetPropData ();
			}
		}

		void OnDailyRefresh()
		{
			SetPropData ();
		}

		void SetPropData()
		{
			if (PlayerMgr.Instance.Player == null)
				return;

			PlayerProfile pp = PlayerMgr.Instance.Player.Profile;

			levelText.text = pp.Level.ToString ();
			float exp = 0;
			// At the maximum level the bar is shown full. Otherwise it shows the fraction of the
			// next level's experience, e.g. Exp 50 of 200 gives a fill of 0.25 and the text "25%".
			if (pp.Level < GlobalConst.PlayerMaxLevel) {
				exp = 1.0f * pp.Exp / GlobalConst.GetNextLevelExp (pp.Level);
			} else {
				exp = 1.0f;
			}

			levelProgress.fillAmount = Mathf.Clamp01(exp);
			levelProgressText.text = string.Format ("{0}%", (int)(exp * 100));

			int maxHeart = GlobalConst.GetMaxHeart (pp.Level);
			// With full hearts the countdown is stopped and the time text is cleared.
			if (pp.Heart >= maxHeart) {
				heartCountDown.Clean ();
				heartTimeText.text = string.Empty;
			} else {
				// The countdown ends at the last heart time plus the interval. Each tick writes
				// the remaining seconds as mm:ss, e.g. 125 becomes "02:05".
				heartCountDown.SetData (pp.LastGetHeartTime + GlobalConst.Get_Heart_Interval_Time, (db) => {}, (leftTime) => {
					var minute = (int)(leftTime / 60);
					var second = (int)(leftTime % 60);
					heartTimeText.text = string.Format ("{0:D2}:{1:D2}", minute, second);
				}, () => {
					// Updates the heart count and redraws, which restarts the countdown if hearts
					// are still below the maximum.
					pp.UpdateHeart ();
					SetPropData ();
				});
			}

			// Clamp01 keeps the bar full when hearts exceed the maximum, while the text still
			// shows the raw count, e.g. "7/5".
			heartProgress.fillAmount = Mathf.Clamp01(1.0f * pp.Heart / maxHeart);
			heartProgressText.text = string.Format ("{0}/{1}", pp.Heart, maxHeart);

			coinText.text = pp.Coin.ToString();
			gemText.text = pp.GemTotal.ToString ();
		}
	}
}
