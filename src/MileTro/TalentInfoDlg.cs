/*
 * Awake finds the dialog's controls by name and wires its buttons, and Start makes one tile per
 * entry of GlobalConst.Talents from a hidden template, then selects the first. Selecting a tile
 * goes through OnTileChange, which unselects the other tiles, stores the tile's type in
 * currentType and redraws the detail panel with ShowTalent. currentType is the state shared by the
 * display and the upgrade button. ShowTalent reads the level from the player data and the texts
 * from the config, and CommonLayerExtra.CheckUpgradeTalent decides whether the button is shown,
 * grayed or replaced by the max-level marker.
 */
using System.Collections.Generic;
using Ixvera.Common;
using Ixvera.Gs;
using Swift;
using Swift.Lib;
using Swift.Server;
using UnityEngine;
using UnityEngine.UI;

namespace MileTro
{
    /// <summary>
    /// The talents (sword, energy bottle, magic box...): one tile per talent of GlobalConst.Talents,
    /// and for the selected one its level, what the next level needs and the upgrade button. The
    /// server takes the runes and raises the level; the new level comes back in the player data.
    /// The tiles' pictures are in the dialog's own sprite atlas.
    /// </summary>
    [RequireComponent(typeof(UICtrlPair))]
    public class TalentInfoDlg : MonoBehaviour
    {
        // Request: raise a talent one level {type}.
        public const ushort C2GS_UpgradeTalent = 4049;

        private SpriteAtlas atlas;
        private Transform content;
        private GameObject itemPrefab;
        private Text nameText;
        private Text levelText;
        private Text costText;
        private Text requireText;
        private GameObject upgradeBtn;
        private UIGrayBhr upgradeGray;
        private GameObject maxLevelOb;

        /// <summary>
        /// Kept in the order of GlobalConst.Talents, so index 0 is the tile selected when the
        /// dialog opens.
        /// </summary>
        private List<TalentCtrlBhr> tiles = new List<TalentCtrlBhr>();
        /// <summary>
        /// Set only by OnTileChange; ShowTalent and OnUpgradeBtn both read it, so they always act
        /// on the tile last selected.
        /// </summary>
        private int currentType;

        void Awake()
        {
            atlas = GetComponent<SpriteAtlas>();
            UICtrlPair ctrls = GetComponent<UICtrlPair>();
            content = ctrls.GetCtrlComponent<Transform>("Content");
            itemPrefab = ctrls.GetCtrl("Item");
            nameText = ctrls.GetCtrlComponent<Text>("Name");
            levelText = ctrls.GetCtrlComponent<Text>("Level");
            costText = ctrls.GetCtrlComponent<Text>("Cost");
            requireText = ctrls.GetCtrlComponent<Text>("Require");
            maxLevelOb = ctrls.GetCtrl("MaxLevel");
            upgradeBtn = ctrls.GetCtrl("UpgradeBtn");
            upgradeGray = upgradeBtn.GetComponent<UIGrayBhr>();
            upgradeBtn.GetComponent<Button>().onClick.AddListener(OnUpgradeBtn);
            ctrls.GetCtrlComponent<Button>("CloseBtn").onClick.AddListener(OnCloseBtn);
            ClickTriggerListener.Get(ctrls.GetCtrl("Back")).onPointerClick.AddListener((data) => { OnCloseBtn(); });
            // The template stays hidden under the dialog; each copy made in CreateTiles is
            // activated on its own.
            itemPrefab.SetActive(false);
        }

        void Start()
        {
            // Awake has found content and the template by now, so the tiles can be built.
            CreateTiles();
        }

        /// <summary>
        /// The picture of a talent tile, by its name in the talent's config.
        /// </summary>
        public Sprite GetSprite(string name)
        {
            if (null == atlas)
            {
                return null;
            }
            return atlas.GetSprite(name);
        }

        void CreateTiles()
        {
            int[] talents = GlobalConst.Talents;
            if (null == talents)
            {
                return;
            }
            for (int i = 0; i < talents.Length; i++)
            {
                GameObject go = Instantiate(itemPrefab);
                go.SetActive(true);
                go.transform.SetParent(content);
                go.Normalize();
                TalentCtrlBhr tile = go.GetComponent<TalentCtrlBhr>();
                tile.SetData(talents[i], this);
                // Every tile gets its handler before the first one is selected below.
                tile.onChange = OnTileChange;
                tiles.Add(tile);
            }
            if (tiles.Count > 0)
            {
                tiles[0].Selected = true;
            }
        }

        /// <summary>
        /// Selecting a tile unselects the others and shows its talent.
        /// </summary>
        void OnTileChange(TalentCtrlBhr tile)
        {
            // A call for a tile that is not selected changes nothing, so unselecting the other
            // tiles below does not redraw the panel.
            if (!tile.Selected)
            {
                return;
            }
            for (int i = 0; i < tiles.Count; i++)
            {
                if (tiles[i] != tile)
                {
                    tiles[i].Selected = false;
                }
            }
            currentType = tile.Type;
            ShowTalent();
        }

        void ShowTalent()
        {
            PlayerData player = PlayerMgr.Instance.Player;
            if (null == player)
            {
                return;
            }
            TalentData data = player.Talents.GetData(currentType);
            // A talent with no data counts as level 0, and the config row for that level gives the
            // name, upgradeCost and requiredLevel shown below.
            int level = null == data ? 0 : data.Level;
            TalentInfo info = ConfigMgr.Instance.GetTalent(currentType, level);
            nameText.text = null == info ? string.Empty : LanguageMgr.Instance.GetValue(info.name);
            levelText.text = LanguageMgr.Instance.FormatValue("TalentLevel", level);

            int cost;
            // An empty string means the upgrade is allowed; otherwise check is a language key
            // naming why it is not.
            string check = CommonLayerExtra.CheckUpgradeTalent(player, currentType, out cost);
            // Only the max-level key swaps the button for the marker; any other refusal keeps the
            // button visible but grayed.
            bool isMax = "TalentIsMaxLevel" == check;
            maxLevelOb.SetActive(isMax);
            upgradeBtn.SetActive(!isMax);
            // With no config row for the level, the cost and requirement lines are cleared just as
            // at max level.
            if (isMax || null == info)
            {
                costText.text = string.Empty;
                requireText.text = string.Empty;
                return;
            }
            costText.text = info.upgradeCost.ToString();
            requireText.text = LanguageMgr.Instance.FormatValue("TalentRequireLevel", info.requiredLevel);
            if (null != upgradeGray)
            {
                // The button stays clickable while grayed, so a click still reaches OnUpgradeBtn,
                // which shows the refusal as a warning.
                upgradeGray.EnableGray(!string.IsNullOrEmpty(check));
            }
        }

        void OnUpgradeBtn()
        {
            PlayerData player = PlayerMgr.Instance.Player;
            if (null == player)
            {
                return;
            }
            int cost;
            // The check runs again at click time because the player data may have changed since
            // ShowTalent drew the panel.
            string check = CommonLayerExtra.CheckUpgradeTalent(player, currentType, out cost);
            if (!string.IsNullOrEmpty(check))
            {
                // The refusal key is shown as its translated text, for example the required level
                // not yet reached.
                WarningMgr.Instance.WarningTip(LanguageMgr.Instance.GetValue(check));
                return;
            }
            // Only the talent type is sent; the server takes the runes and raises the level.
            GameSession.Instance.SendAsyn(C2GS_UpgradeTalent, new Dbase("type", currentType), (response) =>
            {
                if (!RpcResponseUtil.IsSuccessAll(response))
                {
                    WarningMgr.Instance.WarningTip(response);
                    return;
                }
                // The answer may come after the dialog was closed.
                if (null != this)
                {
                    // The redraw reads the new level from the player data, and the new check may
                    // now show the max-level marker.
                    ShowTalent();
                }
            });
        }

        /// <summary>
        /// The main screen's top bar, hidden while the talents are open, comes back.
        /// </summary>
        void OnCloseBtn()
        {
            DlgMgr.Instance.EnableDlg("MainTopDlg", true);
            DlgMgr.Instance.CloseDlgEx("TalentInfoDlg");
        }
    }
}
