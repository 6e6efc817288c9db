/*
 * Builds a language picker panel from the language config. It creates one clickable row per
 * language, keyed by language code in curSelects, and sets each row's font from the
 * inspector-assigned fonts. SetData replays the open tween and highlights the current language.
 * Clicking a row asks for confirmation, then asks LanguageMgr to switch. On success the panel
 * sends the game back to login, reloads the language file, and refreshes every LocalizedText and
 * ChangeFont in the scene, including inactive ones.
 */
using Ixvera.Common;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace MileTro
{
    public class LanguageCtrlBhr : MonoBehaviour
    {
        public Font enFont;
        public Font cnFont;
        public Font twFont;

        private TweenScale panelTs;

        /// <summary>
        /// Maps language code to its row. SetData uses it to find each row's text and
        /// current-language marker again.
        /// </summary>
        private Dictionary<string, GameObject> curSelects = new Dictionary<string, GameObject>();

        void Awake()
        {
            panelTs = GetComponent<TweenScale>();
            var ctrl = GetComponent<UICtrlPair>();

            ctrl.GetCtrlComponent<Button>("CloseBtn").onClick.AddListener(OnClose);
            ClickTriggerListener.Get(ctrl.GetCtrl("Back")).onPointerClick.AddListener((data) =>
            {
                OnClose();
            });

            var content = ctrl.GetCtrlComponent<Transform>("Content");
            var itemOb = ctrl.GetCtrl("Item");

            var language_Dic = ConfigMgr.Instance.GetLanguageCfgs();
            foreach (var dic in language_Dic)
            {
                var ob = GameObject.Instantiate<GameObject>(itemOb);
                ob.SetActive(true);
                ob.transform.SetParent(content);
                ob.Normalize();

                var itemCtrl = ob.GetComponent<UICtrlPair>();
                var text = itemCtrl.GetCtrlComponent<Text>("Text");
                text.font = GetFont(dic.Key);
                text.text = dic.Value.name;

                // Dictionary.Add throws if the same language code is added twice.
                curSelects.Add(dic.Key, ob);

                // Copies the key into a local for the click lambda, so each row keeps its own
                // language code.
                var language = dic.Key;
                ClickTriggerListener.Get(ob).onPointerClick.AddListener((d) =>
                {
                    MessageBox.Confirm(LanguageMgr.Instance.GetValue("CfmChangeLan"), () =>
                    {
                        LanguageMgr.Instance.ChangeLanguage(language, OnChangeLanguageComplete);
                    }, () =>
                    {
                        // Cancelling the confirmation closes the whole picker, not only the
                        // dialog.
                        OnClose();
                    });
                });
            }
        }

        /// <summary>
        /// Any code other than "en", "cn" or "tw" falls back to enFont.
        /// </summary>
        private Font GetFont(string key)
        {
            switch (key)
            {
                case "en":
                    return enFont;
                case "cn":
                    return cnFont;
                case "tw":
                    return twFont;
                default:
                    return enFont;
            }
        }

        public void SetData()
        {
            // Replays the scale tween each time the panel is shown.
            panelTs.RePlay();

            string curLanguage = LanguageMgr.Instance.Language;
            foreach (var dic in curSelects)
            {
                var ctrl = dic.Value.GetComponent<UICtrlPair>();
                var text = ctrl.GetCtrlComponent<Text>("Text");
                var cur = ctrl.GetCtrl("Cur");
                if (dic.Key == curLanguage)
                {
                    text.color = Color.white;
                    cur.SetActive(true);
                }
                else
                {
                    text.color = ColorDefine.LanguageColor;
                    cur.SetActive(false);
                }
            }
        }

        private void OnClose()
        {
            this.gameObject.SetActive(false);
        }

        /// <summary>
        /// A failed switch leaves the panel and texts as they were. The language file is reloaded
        /// before the Reset and Change calls, so those calls see the new language.
        /// </summary>
        private void OnChangeLanguageComplete(bool success)
        {
            if (success)
            {
                StageMgr.Instance.BackToLogin();

                LanguageMgr.Instance.LoadLocalLanguageFile();
                var texts = this.GetComponentsInObjects<LocalizedText>();
                if (texts != null)
                {
                    for (int i = 0; i < texts.Length; i++)
                    {
                        texts[i].Reset();
                    }
                }

                var fonts = this.GetComponentsInObjects<ChangeFont>();
                if (fonts != null)
                {
                    for (int i = 0; i < fonts.Length; i++)
                    {
                        fonts[i].Change();
                    }
                }
            }
        }

        /// <summary>
        /// GameObject.FindObjectsOfType returns only active objects. The search therefore starts
        /// from active root objects and then uses GetComponentsInChildren(true) to reach inactive
        /// descendants as well. Components under an inactive root are not found.
        /// </summary>
        private T[] GetComponentsInObjects<T>()
        {
            GameObject[] objects = (GameObject[])GameObject.FindObjectsOfType(typeof(GameObject));
            List<GameObject> objList = new List<GameObject>();
            for (int i = 0; i < objects.Length; i++)
            {
                if (objects[i].transform.parent == null)
                {
                    objList.Add(objects[i]);
                }
            }

            List<T> fonts = new List<T>();
            for (int i = 0; i < objList.Count; i++)
            {
                T[] component = objList[i].GetComponentsInChildren<T>(true);
                if (component == null)
                    continue;

                fonts.AddRange(component);
            }

            return fonts.ToArray();
        }

    }
}
