/*
 * Shows floating damage numbers, a DPS label, and either the monster life bar or damage bar framed
 * by a stage-specific background. Damage numbers come from a stack of reusable CLifeNumber
 * objects, pre-filled with ten in Init and grown on demand; each one on screen is tracked in
 * damagePlay until its onPlayEnd callback hands it back to the stack. DPS labels use a separate
 * four-slot effect pool placed at a cached position. SetData picks the bar and background from the
 * current combat, and Clean returns every still-playing number to the stack.
 */
using System.Collections.Generic;
using Ixvera.Common;
using Ixvera.Gs;
using UnityEngine;
using UnityEngine.UI;

namespace MileTro
{
    public class CDamageLabelCanvas : CObject
    {
        public CMonsterLifeBar lifeBar;
        public CDamageBar damageBar;
        public Transform DPSPosTrans;

        public GameObject lifeBackUI_Wild;
        public GameObject lifeBackUI_Beach;
        public GameObject lifeBackUI_Challenge;
        public GameObject lifeBackUI_Iceberg;
        public GameObject lifeBackUI_Skyland;
        public GameObject lifeBackUI_Swamp;
        public GameObject lifeBackUI_Volcano;

        Stack<CLifeNumber> lifeNumberPool = new Stack<CLifeNumber>();
        /// <summary>
        /// Keys are the numbers currently on screen; the int value is always 1 and only the key set
        /// is used.
        /// </summary>
        Dictionary<CLifeNumber, int> damagePlay = new Dictionary<CLifeNumber, int>();

        const int DefaultLifeNumberCount = 10;

        public Stack<CLifeNumber> LifeNumberPool { get { return lifeNumberPool; } }
        private CPlayEffectPool dpsPool;
        private Vector3 dpsPos;
        private Transform transCache;

        public override void Init(CFCombat cfCob)
        {
            base.Init(cfCob);

            transCache = transform;

            for (int i = 0; i < DefaultLifeNumberCount; ++i)
            {
                CLifeNumber lifeNumber = CreateLifeNumber();
                lifeNumberPool.Push(lifeNumber);
            }
            dpsPool = new CPlayEffectPool(transCache, 4);

            dpsPool.Init(cfCob);

            // The DPS position is read once here, so moving DPSPosTrans later does not move DPS
            // labels.
            dpsPos = DPSPosTrans.transform.localPosition;
        }

        public override void SetData()
        {
            // Collection-star bounty stages show the damage bar; every other stage shows the life
            // bar.
            bool isShowDamageBar = (int)EBountyTask.ECollectionStar == CFCob.Cob.Input.Type;

            lifeBar.gameObject.SetActive(!isShowDamageBar);
            damageBar.gameObject.SetActive(isShowDamageBar);

            // The background name must match exactly; a name matching none of the seven leaves
            // every frame hidden.
            string backGround = CFCob.Cob.StageInfo.BackGround;
            
            lifeBackUI_Wild.SetActive(backGround == "Wild");
            lifeBackUI_Beach.SetActive(backGround == "Beach");
            lifeBackUI_Challenge.SetActive(backGround == "Challenge");
            lifeBackUI_Iceberg.SetActive(backGround == "Iceberg");
            lifeBackUI_Skyland.SetActive(backGround == "Skyland");
            lifeBackUI_Swamp.SetActive(backGround == "Swamp");
            lifeBackUI_Volcano.SetActive(backGround == "Volcano");
        }

        public override void Clean()
        {
            // Returns numbers still on screen to the stack before the dictionary is emptied.
            foreach (var kv in damagePlay)
            {
                ReleaseLifeNumber(kv.Key);
            }

            damagePlay.Clear();
        }
        
        public void PlayDamageLabel(DamageData data, Vector3 pos)
        {
            PlayDamageEffect(pos, PropertyType.None, data.Critical, data.Damage.long_value);
        }

        public void PlayDamageLabel(DamageData data, PropertyType property,bool isCrazy = false)
        {
            // Offsets are relative to the map's attack position: normally x moves by -160 to 160
            // and y by 80 to 200; in crazy mode the factor 3 widens this to x -240 to 240 and y
            // 120 to 300.
            Vector3 pos = CFCob.Map.attackPosition.localPosition;
            if (isCrazy)
            {
                pos.x += Random.Range(-80f, 80f) * 3f;
                pos.y += Random.Range(40f, 100f) * 3f;
            }
            else
            {
                pos.x += Random.Range(-80f, 80f) * 2f;
                pos.y += Random.Range(40f, 100f) * 2f;
            }
            PlayDamageEffect(pos, property, data.Critical, data.Damage.long_value);
        }

        public void PlayDPS(long damage)
        {
            if (null == CFCob.Cob)
                return;

            CEffect dpsEffect = dpsPool.PlayEffect("DPSLabel", dpsPos, Vector3.one);

            if (null != dpsEffect)
            {
                UICtrlPair dpsCtrlPair = dpsEffect.EffectOb.GetComponent<UICtrlPair>();

                if (null != dpsCtrlPair)
                {
                    Text numText = dpsCtrlPair.GetCtrlComponent<Text>("Label");

                    if (null != numText)
                    {
                        // The raw damage is written with plain ToString, with no grouping or
                        // abbreviation.
                        numText.text = damage.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// 播出伤害文字
        /// </summary>
        /// <param name="pos"></param>
        /// <param name="isCritical"></param>
        /// <param name="value"></param>
        void PlayDamageEffect(Vector3 pos, PropertyType property, bool isCritical, long value)
        {
            // Popped or freshly created, the number is positioned, loaded, styled and valued
            // before being tracked as playing.
            CLifeNumber lifeNumber = GetLifeNumberInPool();

            lifeNumber.transform.localPosition = pos;
            lifeNumber.Load("DamageLabel");
            lifeNumber.SetProperty(isCritical, property);
            lifeNumber.SetValue(value);

            // Dictionary.Add throws if the same number is already tracked, so a number must not be
            // handed out twice before it is released.
            damagePlay.Add(lifeNumber, 1);
        }

        CLifeNumber CreateLifeNumber()
        {
            GameObject lifeNumberOb = new GameObject("LifeNumber");
            Transform lifeNumberTran = lifeNumberOb.transform;

            // Parented under this canvas and normalized so its local position is set in the
            // canvas's space.
            lifeNumberTran.SetParent(transCache);
            GameObjectUtil.Normalize(lifeNumberTran);

            CLifeNumber lifeNumber = lifeNumberOb.AddComponent<CLifeNumber>();

            lifeNumber.Init(CFCob);
            // When a number finishes playing it removes itself from damagePlay and goes back onto
            // the stack, which closes the pooling loop.
            lifeNumber.onPlayEnd = delegate(CLifeNumber number)
            {
                damagePlay.Remove(number);

                ReleaseLifeNumber(number);
            };

            return lifeNumber;
        }

        CLifeNumber GetLifeNumberInPool()
        {
            CLifeNumber lifeNumber = null;

            if (lifeNumberPool.Count > 0)
            {
                lifeNumber = lifeNumberPool.Pop();

                return lifeNumber;
            }

            // When the stack is empty a new number is built; it joins the stack on release, so the
            // stack grows to the peak number shown at once.
            lifeNumber = CreateLifeNumber();

            return lifeNumber;
        }

        void ReleaseLifeNumber(CLifeNumber lifeNumber)
        {
            // Cleaned before it is pushed so the next user gets a reset number.
            lifeNumber.Clean();

            lifeNumberPool.Push(lifeNumber);
        }
    }
}
