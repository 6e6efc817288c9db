/*
 * Builds trigger condition objects from a class id string. CreateTrigger maps each recognised id
 * to a new instance of the matching Trigger subclass through a fixed switch, so a new trigger type
 * needs its own case here. Unknown ids log a warning and return null, which callers must handle.
 * Init separately scans an assembly for concrete TriggerBase subclasses and fills a name table.
 * Instance is a public static field that this class leaves null.
 */
using Ixvera.Gs;
using Swift.Lib;
using UnityEngine;

using System;
using System.Reflection;
using System.Collections.Generic;

namespace MileTro
{
	/// <summary>
    /// 事件解析器单独模块
	/// 用于Player内部事件流
	/// </summary>
	public class TriggerFactory
	{
        public static TriggerFactory Instance = null;

        /// <summary>
        /// Maps a class name with the "MileTro.Trigger" prefix removed to its type. It is filled
        /// by Init but not read by CreateTrigger.
        /// </summary>
        Dictionary<string, Type> all;

        public void Init()
        {
            LoadAllTrigger();
        }

        private void LoadAllTrigger()
        {
            // A fresh dictionary is created each time, so calling Init again rebuilds the table
            // from empty rather than hitting duplicate keys.
            all = new Dictionary<string, Type>();
            var trigger = typeof(TriggerBase);
            Type[] types = Assembly.GetCallingAssembly().GetTypes();
            foreach (Type t in types)
            {
                // IsAssignableFrom is also true for TriggerBase itself, so only the IsAbstract
                // test can keep the base class out.
                if (trigger.IsAssignableFrom(t) && (!t.IsAbstract))
                {
                    // The key drops the "MileTro.Trigger" prefix, so MileTro.TriggerCoin is stored
                    // as "Coin".
                    all.Add(t.FullName.Substring("MileTro.Trigger".Length), t);
                }
            }
        }

        /// <summary>
        /// Returns a new trigger whose fields are still unset; the caller must call Init with the
        /// config row before Run, because Run reads only what Init stores. Matching is exact and
        /// case-sensitive, so ids such as "FristDraw" and "StageDiffculty" must be spelled in data
        /// exactly as written here.
        /// </summary>
        public TriggerBase CreateTrigger(string classId)
        {
            TriggerBase trigger = null;
            switch (classId)
            {
                case "CardCanUpgrade":
                    trigger = new TriggerCardCanUpgrade();
                    break;

                case "Coin":
                    trigger = new TriggerCoin();
                    break;

                case "CollectStars":
                    trigger = new TriggerCollectStars();
                    break;

                case "EquipingCard":
                    trigger = new TriggerEquipingCard();
                    break;

                case "FristDraw":
                    trigger = new TriggerFristDraw();
                    break;

                case "FromCombat":
                    trigger = new TriggerFromCombat();
                    break;

                case "Gem":
                    trigger = new TriggerGem();
                    break;

                case "HaveCard":
                    trigger = new TriggerHaveCard();
                    break;

                case "NoEquipingCard":
                    trigger = new TriggerNoEquipingCard();
                    break;

                case "NoSpecialSign":
                    trigger = new TriggerNoSpecialSign();
                    break;

                case "PlayerLevel":
                    trigger = new TriggerPlayerLevel();
                    break;

                case "SpecialSign":
                    trigger = new TriggerSpecialSign();
                    break;

                case "Stage":
                    trigger = new TriggerStage();
                    break;

                case "StageNumber":
                    trigger = new TriggerStageNumber();
                    break;

                case "StageNumberRange":
                    trigger = new TriggerStageNumberRange();
                    break;

                case "SwordLevel":
                    trigger = new TriggerSwordLevel();
                    break;
                case "StageDiffculty":
                    trigger = new TriggerStageDiffculty();
                    break;
                default:
                    {
                        // Unknown ids leave trigger null, so null is returned after this warning.
                        Swift.LogManager.Instance.Warning("Can not find TriggerBase class:" + classId);
                    }
                    break;
            }


            return trigger;
        }
    }
}
