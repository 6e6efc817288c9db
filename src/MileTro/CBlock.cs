/*
 * A map cell in the combat grid. It shows a background sized for a 4- or 5-wide map and forwards
 * pointer input from both backgrounds to its public callbacks. It also drives a pooled
 * destroy-hint effect, a shake highlight, a separate label object and a queue of energy popups.
 * Awake builds the label and the terrain data, Init passes the combat object to the base class and
 * the label and hooks the listeners, and SetData then picks the background and anchor. Clean
 * releases the hint and resets the label and terrain so the block can be reused.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Ixvera.Common;
using XLua;

namespace MileTro {
    [Hotfix]
    public class CBlock : CObject {
        public GameObject bigBack;

        public GameObject smallBack;

        public Transform bigPos;

        public Transform smallPos;

        public GameObject blockLabelPrefab;

        public SpriteAtlas spriteAtlas;

        /// <summary>
        /// Assigned only by SetData, so it is null before the first call; Highlight checks for
        /// that.
        /// </summary>
        public Ixvera.Gs.BlockData Data { get; private set; }

        public CElement Element { get; set; }

        /// <summary>
        /// Created once in Awake with this block as its owner, and reset by Clean rather than
        /// recreated.
        /// </summary>
        public CTerrainData Terrain { get; private set; }

        /// <summary>
        /// The three drag callbacks receive the raw pointer data, while the click and long-press
        /// callbacks below receive this block instead.
        /// </summary>
        public Action<PointerEventData> onBeginDragEvt;

        public Action<PointerEventData> onDragEvt;

        public Action<PointerEventData> onEndDragEvt;

        public Action<CBlock> onClickEvt;

        public Action<CBlock> onLongTimePressEvt;

        public Action<CBlock> onLongTimePressUpEvt;

        private Transform transCache;

        /// <summary>
        /// Only 4 and 5 select a background and an anchor offset; any other value leaves backImage
        /// as it was and anchors at the block's own position.
        /// </summary>
        private int mapSize;

        /// <summary>
        /// The same pool key is used to get and to release the hint object, so both must match.
        /// </summary>
        private string destroyHintKey;

        private GameObject hintOb;

        private TweenRotation shakeTween;

        private Image backImage;

        private Image bigImg;

        private Image smallImg;

        private CBlockLabel blockLabel;

        /// <summary>
        /// True between begin-drag and end-drag; used to ignore long presses that happen during a
        /// drag.
        /// </summary>
        private bool isDraging;

        /// <summary>
        /// Effect numbers currently asking for the destroy hint; the shared hint object is returned
        /// to the pool only when this set is empty.
        /// </summary>
        private HashSet<int> hintObRefs;

        /// <summary>
        /// Pending energy popups, drained one at a time by ShowEnergyLabel.
        /// </summary>
        private Queue<EnergyInfo> energyQueue;

        public CBlock() {
            this.energyQueue = new Queue<EnergyInfo>();
        }

        private void Awake() {
            this.transCache = base.transform;
            this.destroyHintKey = CCombatUtil.GetCombatRes("$destroyHint", PropertyType.None);
            this.bigImg = this.bigBack.GetComponent<Image>();
            this.smallImg = this.smallBack.GetComponent<Image>();
            this.shakeTween = base.GetComponent<TweenRotation>();
            // The label is a separate instance that this code never parents to the block, which is
            // why OnDestroy destroys it explicitly.
            GameObject ob = GameObject.Instantiate(this.blockLabelPrefab) as GameObject;
            ob.SetActive(true);
            GameObjectUtil.Normalize(ob);
            this.blockLabel = ob.GetComponent<CBlockLabel>();
            this.hintObRefs = new HashSet<int>();
            this.Terrain = new CTerrainData(this);
        }

        private void OnDestroy() {
            // Cleanup is skipped while the game is quitting.
            if(Game.IsQuiting) {
                return;
            }
            if(null != this.blockLabel) {
                GameObject.Destroy(this.blockLabel.gameObject);
                this.blockLabel = null;
            }
            this.hintObRefs.Clear();
        }

        public override void Init(CFCombat cfCob) {
            base.Init(cfCob);
            if(null != this.blockLabel) {
                this.blockLabel.Init(cfCob);
            }
            // Both backgrounds get listeners because SetData shows either of them, depending on
            // map size.
            this.RegisterListener(this.bigBack);
            this.RegisterListener(this.smallBack);
        }

        public override void Clean() {
            this.Element = null;
            if(null != this.hintOb) {
                this.CFCob.Pool.ReleaseObject(this.destroyHintKey, this.hintOb);
                this.hintOb = null;
            }
            if(null != this.shakeTween) {
                this.shakeTween.enabled = false;
            }
            if(null != this.blockLabel) {
                this.blockLabel.Clean();
            }
            if(this.Terrain != null) {
                this.Terrain.Clean();
            }
            this.hintObRefs.Clear();
        }

        private void RegisterListener(GameObject go) {
            EventTriggerListener listener = EventTriggerListener.Get(go);
            listener.ignoreLongTimeClick = true;
            listener.handleLongTimePress = true;
            listener.onBeginDrag.AddListener(this.OnBeginDrag);
            listener.onDrag.AddListener(this.OnDrag);
            listener.onEndDrag.AddListener(this.OnEndDrag);
            listener.onPointerClick.AddListener(this.OnClick);
            listener.onLongTimePress.AddListener(this.OnLongTimePress);
            listener.onLongTimePressUp.AddListener(this.OnLongTimePressUp);
        }

        private void OnLongTimePress(PointerEventData data) {
            // A long press is dropped while dragging, but its release is still forwarded.
            if(!this.isDraging) {
                if(null != this.onLongTimePressEvt) {
                    this.onLongTimePressEvt(this);
                }
            }
        }

        private void OnLongTimePressUp(PointerEventData data) {
            if(null != this.onLongTimePressUpEvt) {
                this.onLongTimePressUpEvt(this);
            }
        }

        private void OnBeginDrag(PointerEventData data) {
            if(null != this.onBeginDragEvt) {
                this.onBeginDragEvt(data);
            }
            // The flag is set after the callback runs, so the begin-drag handler still sees
            // isDraging as false.
            this.isDraging = true;
        }

        private void OnDrag(PointerEventData data) {
            if(null != this.onDragEvt) {
                this.onDragEvt(data);
            }
        }

        private void OnEndDrag(PointerEventData data) {
            if(null != this.onEndDragEvt) {
                this.onEndDragEvt(data);
            }
            this.isDraging = false;
        }

        private void OnClick(PointerEventData data) {
            if(null != this.onClickEvt) {
                this.onClickEvt(this);
            }
        }

        public void ShowBlockLabel() {
            if(null != this.blockLabel) {
                this.blockLabel.ShowAmp(this.Data);
                this.blockLabel.ShowLevel(this.Data);
            }
        }

        public void HideBlockLabel() {
            if(null != this.blockLabel) {
                this.blockLabel.HideAmp();
                this.blockLabel.HideLevel();
            }
        }

        public void SetData(int mapSize, Ixvera.Gs.BlockData data) {
            this.Data = data;
            this.mapSize = mapSize;
            // The activeSelf checks avoid calling SetActive when the state already matches.
            if(mapSize == 4) {
                if(!this.bigBack.activeSelf) {
                    this.bigBack.SetActive(true);
                }
                if(this.smallBack.activeSelf) {
                    this.smallBack.SetActive(false);
                }
                this.backImage = this.bigImg;
            } else if(mapSize == 5) {
                if(this.bigBack.activeSelf) {
                    this.bigBack.SetActive(false);
                }
                if(!this.smallBack.activeSelf) {
                    this.smallBack.SetActive(true);
                }
                this.backImage = this.smallImg;
            }
            if(null != this.blockLabel) {
                this.blockLabel.SetSize(mapSize);
                this.blockLabel.SetName(this.transCache.name);
                this.blockLabel.SetPos(this.transCache.localPosition);
            }
            // The sprite is fetched again on every call from the current stage background and is
            // applied to whichever image was chosen above.
            this.backImage.sprite = DlgUtil.GetCombatUIBack(this.spriteAtlas, this.CFCob.Cob.StageInfo.BackGround, "Block");
        }

        public void RefreshData() {
            if(CFCob.ShowBlockDebugInfo && null != this.blockLabel) {
                string terrainName = string.Empty;
                if(this.Data.Terrain.Info != null) {
                    terrainName = this.Data.Terrain.Info.name;
                }
                // The debug text is the element resource key followed directly by the terrain
                // name, with nothing appended when there is no terrain info.
                this.blockLabel.SetDebugInfo(CCombatUtil.GetElementResKey(this.Data) + terrainName);
            }
        }

        public void RefreshTerrainLife() {
            if(null != this.blockLabel) {
                this.blockLabel.RefreshLife(this.Data);
            }
        }

        public void ClearLife() {
            if(null != this.blockLabel) {
                this.blockLabel.ClearLife();
            }
        }

        public void ClearDebugInfo() {
            if(null != this.blockLabel) {
                this.blockLabel.SetDebugInfo(string.Empty);
            }
        }

        public void ShowBlockHint(HintLevel level, int effectNo) {
            if(level == HintLevel.None) {
                // Turning a hint off removes only this effect's claim. For example, if effects 3
                // and 7 are both showing and 3 turns off, the hint stays; it is released only when
                // 7 also turns off.
                this.hintObRefs.Remove(effectNo);
                if(null != this.hintOb && this.hintObRefs.Count == 0) {
                    this.CFCob.Pool.ReleaseObject(this.destroyHintKey, this.hintOb);
                    this.hintOb = null;
                }
            } else {
                if(!this.hintObRefs.Contains(effectNo)) {
                    this.hintObRefs.Add(effectNo);
                }
                // A single hint object is shared by all effects, so a later call reuses it and its
                // level sets the colour.
                if(null == this.hintOb) {
                    this.hintOb = this.CFCob.Pool.GetObject(this.destroyHintKey);
                }
                if(null != this.hintOb) {
                    this.hintOb.SetActive(true);
                    Transform hintTra = this.hintOb.transform;
                    // It is reparented and normalized on every call because a pooled object may
                    // have come from another block.
                    hintTra.SetParent(this.transCache);
                    GameObjectUtil.Normalize(hintTra);
                    hintTra.localScale = this.CFCob.Map.ElementScale;
                    EffectBhr destroyHint = this.hintOb.GetComponent<EffectBhr>();
                    if(null != destroyHint) {
                        // Any level other than these three leaves the current colour unchanged.
                        switch(level) {
                            case HintLevel.PreHint:
                                destroyHint.SetColor(ColorDefine.PreHintColor);
                                break;
                            case HintLevel.HintRed:
                                destroyHint.SetColor(ColorDefine.HintRedColor);
                                break;
                            case HintLevel.HintGreen:
                                destroyHint.SetColor(ColorDefine.HintGreenColor);
                                break;
                        }
                    }
                }
            }
        }

        public Vector3 GetElementAnchorPos() {
            // The element anchor is the block position plus the local offset of the visible
            // background's marker. For example, a block at (100, 50) with bigPos at (0, 10) gives
            // (100, 60).
            if(this.mapSize == 4) {
                return this.transCache.localPosition + this.bigPos.localPosition;
            } else if(this.mapSize == 5) {
                return this.transCache.localPosition + this.smallPos.localPosition;
            }
            return this.transCache.localPosition;
        }

        public void Highlight(bool on) {
            if(on) {
                // An empty or unset block does not shake and does not raise its element.
                if(this.Data == null || this.Data.IsEmpty) {
                    return;
                }
                if(null != this.shakeTween) {
                    // Rewinding first makes every highlight start the shake from the same pose.
                    this.shakeTween.ResetToBeginning();
                    this.shakeTween.PlayForward();
                }
                if(null != this.Element) {
                    // Raises the element's draw order while it is highlighted; ResetSortingOrder
                    // in the off branch undoes this.
                    this.Element.AddSortingOrder(11);
                }
            } else {
                if(null != this.shakeTween) {
                    this.shakeTween.enabled = false;
                }
                // Disabling the tween can leave the block tilted mid-shake, so the rotation is
                // reset to zero explicitly.
                base.transform.rotation = Quaternion.Euler(0f, 0f, 0f);
                if(null != this.Element) {
                    this.Element.ResetSortingOrder();
                }
            }
        }

        public void SetSelected(bool selected) {
            if(selected) {
                // Colours the current background image, so SetData must have run first.
                this.backImage.color = UnityEngine.Color.red;
            } else {
                this.backImage.color = UnityEngine.Color.white;
            }
        }

        public void OnAddEnergy(PropertyType property, int energy) {
            EnergyInfo info = new EnergyInfo(property, energy);
            this.energyQueue.Enqueue(info);
            // A drain coroutine is started only when the queue goes from empty to one entry; later
            // entries join the running drain. For example, three energies added in one frame give
            // a single coroutine that shows popups at about 0.15 s, 0.45 s and 0.75 s.
            if(this.energyQueue.Count == 1) {
                this.StartCoroutine(this.ShowEnergyLabel());
            }
        }

        IEnumerator ShowEnergyLabel() {
            // The initial delay lets entries added in the same moment collect before the first
            // popup.
            yield return new WaitForSeconds(0.15f);
            while(this.energyQueue.Count > 0) {
                EnergyInfo info = this.energyQueue.Dequeue();
                // The anchor is read when each popup plays, so it follows any map size change made
                // after the energy was queued.
                this.CFCob.combineCanvas.PlayAddEnergyText(info, this.GetElementAnchorPos());
                yield return new WaitForSeconds(0.3f);
            }
        }
    }
}
