/*
 * Shows a dialog that pages through the monsters of one stage. SetData loads a stage list from
 * ConfigMgr and shows its first entry, and the prev/next buttons step curIndex and redraw through
 * SetMonsterInfo. Each redraw sets the name, portrait, quality and property images and an
 * "n/total" counter. It then returns the old effect rows to a pool and builds one row per entry
 * from CCombatUtil.BuildMonsterEffectInfo. Rows are prefab copies that wait inactive under the
 * dialog's own transform, and a coroutine moves each one into the content container at the end of
 * the frame.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using Ixvera.Common;

namespace MileTro
{
public class ChallengeStageInfoDlg : DlgScript
{
    GameObject itemPrefab;
    Transform content;
    Text monsterNameTxt;
    Text monsterNumTxt;
    Image portraitImg;
    Image qualityImg;
    Image propImg;
    Button nextBtn;
    Button prevBtn;

    // item缓存池
    const int POOL_SIZE = 6;
    /// <summary>
    /// Idle rows, inactive and parented under transCache. Rows are taken from the front and
    /// returned to the back, so the list can grow past POOL_SIZE when rows created on demand are
    /// later released.
    /// </summary>
    LinkedList<GameObject> itemPools = new LinkedList<GameObject>();
    /// <summary>
    /// Scratch list for ClearContent. Content's children are collected here first because
    /// reparenting them while enumerating the Transform would change the set being walked.
    /// </summary>
    List<GameObject> tempLs = new List<GameObject>();

    protected override void Awake()
    {
        base.Awake();
        // Must be assigned before the pool loop below, because CreateItem parents each new row
        // under transCache.
        transCache = transform;
        UICtrlPair pair = GetComponent<UICtrlPair>();
        itemPrefab = pair.GetCtrl("EffectItem");
        content = pair.GetCtrlComponent<Transform>("EffectContent");
        monsterNameTxt = pair.GetCtrlComponent<Text>("MonsterName");
        monsterNumTxt = pair.GetCtrlComponent<Text>("Num");
        portraitImg = pair.GetCtrlComponent<Image>("Portrait");
        qualityImg = pair.GetCtrlComponent<Image>("Quality");
        propImg = pair.GetCtrlComponent<Image>("CardProp");
        nextBtn = pair.GetCtrlComponent<Button>("NextBtn");
        nextBtn.onClick.AddListener(OnNextBtn);
        prevBtn = pair.GetCtrlComponent<Button>("PrevBtn");
        prevBtn.onClick.AddListener(OnPrevBtn);
        Button closeBtn = pair.GetCtrlComponent<Button>("CloseBtn");
        closeBtn.onClick.AddListener(OnCloseBtn);
        // A click on the background area closes the dialog the same way as the close button.
        EventTriggerListener.Get(pair.GetCtrl("Back")).onPointerClick.AddListener(d => OnCloseBtn());

        for (int i = 0; i < POOL_SIZE; ++i)
        {
            itemPools.AddLast(CreateItem());
        }
    }

    /// <summary>
    /// Stays -1 until an entry has been shown, since SetMonsterInfo writes it only for an index
    /// inside the list.
    /// </summary>
    int curIndex = -1;
    List<StageInfo> stageList = null;
    Transform transCache;

    /// <summary>
    /// isSelectCard picks the select-card stage list instead of the challenge list. Either way the
    /// first monster is shown, and a null or empty list leaves the view as it was.
    /// </summary>
    public void SetData(int stage, bool isSelectCard = false)
    {
        if (isSelectCard)
        {
            stageList = ConfigMgr.Instance.GetSelectCardStage(stage);
        }
        else
        {
            stageList = ConfigMgr.Instance.GetChallengeStage(stage);
        }
        SetMonsterInfo(0);
    }

    void SetMonsterInfo(int index)
    {
        if (null == stageList)
        {
            return;
        }

        // An out-of-range index is ignored, so both the view and curIndex keep their previous
        // values.
        if (index < 0 || index >= stageList.Count)
        {
            return;
        }

        curIndex = index;
        StageInfo info = stageList[index];
        monsterNameTxt.text = LanguageMgr.Instance.GetValue(info.EnemyName);
        portraitImg.sprite = CardsAtlas.Instance.GetSprite(info.Icon);
        qualityImg.sprite = DlgUtil.GetCardQualitySprite(info.Icon);
        propImg.sprite = DlgUtil.GetPropertyImage(info.monsterProp);
        // The counter is one-based: index 0 of a 5-entry list shows "1/5".
        monsterNumTxt.text = string.Format("{0}/{1}", index + 1, stageList.Count);

        // Old rows go back to the pool before new ones are taken, so a redraw reuses them.
        ClearContent();

        // Each key names an icon sprite and each value is the row text, giving one row per entry.
        Dictionary<string, string> effectInfo = CCombatUtil.BuildMonsterEffectInfo(info);
        foreach (var pair in effectInfo)
        {
            var item = GetItemInPool();
            item.SetActive(true);
            UICtrlPair itemPair = item.GetComponent<UICtrlPair>();
            Text desc = itemPair.GetCtrlComponent<Text>("Desc");
            desc.text = pair.Value;
            // English uses font size 22; every other language uses 30.
            if ("en" == LanguageMgr.Instance.Language)
            {
                desc.fontSize = 22;
            }
            else
            {
                desc.fontSize = 30;
            }
            var iconSp = ShieldAtlas.Instance.GetSprite(pair.Key);
            // With no sprite for the key, the Icon image keeps whatever sprite the reused row
            // already had.
            if (iconSp != null)
            {
                Image icon = itemPair.GetCtrlComponent<Image>("Icon");
                icon.sprite = iconSp;
                icon.SetNativeSize();
            }

            // The row is active but still under transCache at this point; the coroutine moves it
            // into content.
            StartCoroutine(RefreshContent(item));
        }
    }

    /// <summary>
    /// Waits until the end of the current frame, then moves the row into content and resets its
    /// transform with Normalize.
    /// </summary>
    IEnumerator RefreshContent(GameObject item)
    {
        yield return new WaitForEndOfFrame();
        item.transform.SetParent(content);
        GameObjectUtil.Normalize(item);
    }

    GameObject CreateItem()
    {
        var item = GameObject.Instantiate(itemPrefab);
        var trans = item.transform;
        trans.SetParent(transCache);
        GameObjectUtil.Normalize(trans);
        return item;
    }

    /// <summary>
    /// Hands out the oldest idle row, or instantiates a new one when the pool is empty. A new row
    /// joins the pool only once it is released.
    /// </summary>
    GameObject GetItemInPool()
    {
        GameObject go = null;
        if (itemPools.Count > 0)
        {
            go = itemPools.First.Value;
            itemPools.RemoveFirst();
        }
        else
        {
            go = CreateItem();
        }
        return go;
    }

    /// <summary>
    /// A parked row stays inactive under the dialog root until GetItemInPool hands it out again.
    /// </summary>
    void ReleaseItemToPool(GameObject go)
    {
        go.transform.SetParent(transCache);
        go.SetActive(false);
        itemPools.AddLast(go);
    }

    void ClearContent()
    {
        tempLs.Clear();
        foreach (Transform child in content)
        {
            tempLs.Add(child.gameObject);
        }
        for (int i = 0; i < tempLs.Count; ++i)
        {
            ReleaseItemToPool(tempLs[i]);
        }
        tempLs.Clear();
        GameObjectUtil.ClearChildren(content);
    }

    void OnCloseBtn()
    {
        DlgMgr.Instance.CloseDlg("ChallengeStageInfoDlg");
    }

    /// <summary>
    /// Steps only while a previous entry exists; on the first entry the click does nothing.
    /// </summary>
    void OnPrevBtn()
    {
        if (curIndex > 0)
        {
            curIndex--;
            SetMonsterInfo(curIndex);
        }
    }

    /// <summary>
    /// Steps only while a next entry exists; on the last entry the click does nothing.
    /// </summary>
    void OnNextBtn()
    {
        if (curIndex < stageList.Count - 1)
        {
            curIndex++;
            SetMonsterInfo(curIndex);
        }
    }

    void UpgateArrowBtnState()
    {
        prevBtn.enabled = curIndex > 0;
        nextBtn.enabled = curIndex < stageList.Count - 1;
    }
}
}
