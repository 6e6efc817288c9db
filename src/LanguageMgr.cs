/*
 * Chooses the display language at startup and turns localization keys into text from a
 * per-language JSON table. Init picks the language code, then loads the table that matches it.
 * Every lookup reads that loaded table. ChangeLanguage only stores and saves the new code; the
 * loaded table changes only when LoadLocalLanguageFile runs again. GetResponseDesc turns
 * '$'-separated server descriptions into formatted text.
 */
using Ixvera.Common;
using MileTro;
using System;
using System.Collections.Generic;
using UnityEngine;
public class LanguageMgr
{
    public static LanguageMgr Instance = new LanguageMgr();
    private Dictionary<string, LanguageInfo> languageInfos;

    /// <summary>
    /// This value holds until Init replaces it.
    /// </summary>
    private string currentLanguage = "cn";

    public LanguageMgr()
    {

    }
    public string Language
    {
        get { return this.currentLanguage; }
    }
    public void Init()
    {
        SystemLanguage sysLanguage = Application.systemLanguage;
        string defLanguage = GlobalConst.Def_Language;

        if (GlobalConst.EnableChangeLang)
        {
            // Any system language not listed here keeps the GlobalConst default.
            switch (sysLanguage)
            {
                case SystemLanguage.ChineseSimplified:
                case SystemLanguage.Chinese:
                    defLanguage = "cn";
                    break;
                case SystemLanguage.English:
                    defLanguage = "en";
                    break;
                case SystemLanguage.ChineseTraditional:
                    defLanguage = "tw";
                    break;
            }
            // A language saved in PlayerPrefs overrides the default taken from the system
            // language.
            this.currentLanguage = PlayerPrefs.GetString("language", defLanguage);
        }
        else
        {
            this.currentLanguage = defLanguage;
        }
        this.LoadLocalLanguageFile();
    }

    public void LoadLocalLanguageFile()
    {
        // For example, the code "en" gives the path "Language/Language_en_json".
        string path = string.Format("Language/Language_{0}_json", this.currentLanguage);
        this.languageInfos = JsonHelper.ReadConfig<LanguageInfo>(path);
    }

    public void ChangeLanguage(string language, Action<bool> onComplete)
    {
        // The callback receives false when nothing changed and true after the new code is saved.
        if (language == this.currentLanguage)
        {
            if (onComplete != null)
                onComplete(false);
            return;
        }
        this.currentLanguage = language;

        PlayerPrefs.SetString("language", this.currentLanguage);

        if (onComplete != null)
            onComplete(true);
    }

    public string GetValue(string key)
    {
        if (string.IsNullOrEmpty(key))
            return string.Empty;

        LanguageInfo languageInfo = CsvHelper.GetCfg<LanguageInfo>(key, this.languageInfos);
        // A missing entry returns the key itself, so untranslated keys show as raw text.
        if (languageInfo == null)
            return key;
        return languageInfo.value;
    }

    public string FormatValue(string key, params object[] args)
    {
        if (string.IsNullOrEmpty(key))
            return string.Empty;

        LanguageInfo languageInfo = CsvHelper.GetCfg<LanguageInfo>(key, this.languageInfos);
        // Unlike GetValue, a missing entry here returns an empty string.
        if (languageInfo == null)
            return string.Empty;
        else
            return string.Format(languageInfo.value, args);
    }

    public string GetResponseDesc(string desc)
    {
        if (desc == null)
            return string.Empty;
        // For example, "NotEnough$5$Gold" gives the key "NotEnough" with the arguments "5" and
        // "Gold". A string with no '$' is looked up as a plain key.
        string[] keys = desc.Split('$');
        if (keys.Length == 1)
            return this.GetValue(keys[0]);
        string[] args = new string[keys.Length - 1];
        Array.Copy(keys, 1, args, 0, args.Length);
        // The string[] is passed as the params object[] array itself, so each piece fills its own
        // format slot.
        return this.FormatValue(keys[0],args);
    }
}
