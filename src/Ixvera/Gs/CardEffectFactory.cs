/*
 * Creates CardEffect instances from the string ids used in skill data. Init calls LoadAllEffect,
 * which scans the calling assembly and records every concrete CardEffect subclass under its short
 * class name. CreateEffect maps each known id to a new instance through an explicit switch. The
 * object it returns is not set up yet: the caller still has to run OnCreate and then Init before
 * using the effect.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Swift;

namespace Ixvera.Gs
{
    public class CardEffectFactory
    {
        /// <summary>
        /// Static shared slot for the factory, and nothing in this class assigns it.
        /// </summary>
        public static CardEffectFactory Instance = null;

        /// <summary>
        /// Short class name mapped to effect type, filled by LoadAllEffect.
        /// </summary>
        Dictionary<string, Type> all;

        /// <summary>
        /// Rebuilds the map from scratch on each call. A type whose full name has no '.' is
        /// skipped. Dictionary.Add throws when two effect classes in different namespaces share a
        /// short name.
        /// </summary>
        void LoadAllEffect()
        {
            all = new Dictionary<string, Type>();
            Type firstClass = typeof(CardEffect);
            Type[] types = Assembly.GetCallingAssembly().GetTypes();
            foreach (Type type in types)
            {
                if (firstClass.IsAssignableFrom(type) && !type.IsAbstract)
                {
                    string name = type.FullName;
                    // For example, "Ixvera.Gs.ChangeElement" has its last '.' at index 9. Skipping
                    // past it leaves "ChangeElement". A nested type keeps its "Outer+Inner" form
                    // because FullName uses '+' for nesting.
                    int index = name.LastIndexOf('.');
                    if (index != -1)
                    {
                        index += 1;
                        string className = name.Substring(index, name.Length - index);
                        all.Add(className, type);
                    }
                }
            }
        }
        //创建技能
        public CardEffect CreateEffect(string classId)
        {
            // Each id must match the class name exactly, including case.
            CardEffect effect = null;

            switch(classId)
            {
                case "AddCardBuff": effect = new AddCardBuff(); break;
                case "AttackAddEnergy": effect = new AttackAddEnergy(); break;
                case "AttackDelayMonster": effect = new AttackDelayMonster(); break;
                case "DirectlyAttackMoreDamage": effect = new DirectlyAttackMoreDamage(); break;
                case "DizzyWhenLightning": effect = new DizzyWhenLightning(); break;
                case "AddBuffWhenElementLvAbove": effect = new AddBuffWhenElementLvAbove(); break;
                case "AddBuffWhenMakeElement": effect = new AddBuffWhenMakeElement(); break;
                case "AddElementWhenMake": effect = new AddElementWhenMake(); break;
                case "AddExtraPropAmp": effect = new AddExtraPropAmp(); break;
                case "AddFullEnergy": effect = new AddFullEnergy(); break;
                case "AddHeroWhenAttack": effect = new AddHeroWhenAttack(); break;
                case "AddStone": effect = new AddStone(); break;
                case "AroundUpgrade": effect = new AroundUpgrade(); break;
                case "AddBuffAndCritical": effect = new AddBuffAndCritical(); break;
                case "FrozenMoveAndCritical": effect = new FrozenMoveAndCritical(); break;
                case "AttackWithFrozenMoveEx": effect = new AttackWithFrozenMoveEx(); break;
                case "CardDirectlyAttack": effect = new CardDirectlyAttack(); break;
                case "ChangeBottomRow": effect = new ChangeBottomRow(); break;
                case "ExtraAddHero": effect = new ExtraAddHero(); break;
                case "FrozenMoveWhenMakeElement": effect = new FrozenMoveWhenMakeElement(); break;
                case "HeroMakeAttack": effect = new HeroMakeAttack(); break;
                case "HeroMakeDestroy": effect = new HeroMakeDestroy(); break;
                case "MakeElementMoreDamage": effect = new MakeElementMoreDamage(); break;
                case "MoreComboWhenAttack": effect = new MoreComboWhenAttack(); break;
                case "MoreCrazyAttack": effect = new MoreCrazyAttack(); break;
                case "MoreDamageWhenFrozen": effect = new MoreDamageWhenFrozen(); break;
                case "NormalSwordLightning": effect = new NormalSwordLightning(); break;
                case "NormalSwordMoreDamage": effect = new NormalSwordMoreDamage(); break;
                case "RemoveElementRandom": effect = new RemoveElementRandom(); break;
                case "RebuildMap": effect = new RebuildMap(); break;
                case "ReduceStorageCD": effect = new ReduceStorageCD(); break;
                case "SacrificeCompose": effect = new SacrificeCompose(); break;
                case "SacrificeGetEnergyEx": effect = new SacrificeGetEnergyEx(); break;
                case "SacrificeUpgrade": effect = new SacrificeUpgrade(); break;
                case "SetArgs": effect = new SetArgs(); break;
                case "SpecialAttack": effect = new SpecialAttack(); break;
                case "ComposeElement": effect = new ComposeElement(); break;
                case "ChangeElement": effect = new ChangeElement(); break;
                case "AddBuff": effect = new AddBuff(); break;
                case "AddExtraProp": effect = new AddExtraProp(); break;
                case "ExchangeElement": effect = new ExchangeElement(); break;
                case "ExtraUpgrade": effect = new ExtraUpgrade(); break;
                case "FrozenMove": effect = new FrozenMove(); break;
                case "MoreDamageWhenExistXWithAttackProp": effect = new MoreDamageWhenExistXWithAttackProp(); break;
                case "RemoveElement": effect = new RemoveElement(); break;
                case "SacrificeGetElement": effect = new SacrificeGetElement(); break;
                case "SacrificeGetEnergy": effect = new SacrificeGetEnergy(); break;
                case "DelayMonster": effect = new DelayMonster(); break;
                case "IncreaseEnergy": effect = new IncreaseEnergy(); break;
                case "Lightning": effect = new Lightning(); break;
                case "MoreDamageWhenExistBuff": effect = new MoreDamageWhenExistBuff(); break;
                case "SpecialAttackMoreDamage": effect = new SpecialAttackMoreDamage(); break;
                case "UpgradeAny": effect = new UpgradeAny(); break;
                case "UpgradeElementToMax": effect = new UpgradeElementToMax(); break;
                case "UpgradeRadomWithPower": effect = new UpgradeRadomWithPower(); break;
                case "UpgradeElement": effect = new UpgradeElement(); break;
                case "MoreDamageWhenExistX": effect = new MoreDamageWhenExistX(); break;
                case "MoreDamageWhenXToY": effect = new MoreDamageWhenXToY(); break;
                case "NormalSwordRage": effect = new NormalSwordRage(); break;
                case "TranslateNewElement": effect = new TranslateNewElement(); break;
                case "UpgradeRandom": effect = new UpgradeRandom(); break;
                case "UpgradeSword": effect = new UpgradeSword(); break;
                case "UpgradeWhenAttack": effect = new UpgradeWhenAttack(); break;
                case "MakeObjectUpgrade": effect = new MakeObjectUpgrade(); break;


                // An unknown id logs an error and returns null. AddSubEffect quietly skips a null
                // child, so a misspelled sub effect id drops out of the tree.
                default: LogManager.Instance.Error("Can not find card effect class:"+classId); break;
            }
            return effect;
        }

        /// <summary>
        /// Must be called before the type map is read.
        /// </summary>
        public void Init()
        {
            LoadAllEffect();
        }

    }
}
