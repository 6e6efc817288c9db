/*
 * Maps configured effect class ids to new MonsterEffect instances. CreateEffect does this with a
 * fixed switch over exact, case-sensitive names and returns an object that is not yet set up, so
 * the caller must still run OnCreate and then Init. ExistEffectClass tests an id through the same
 * switch. Init separately builds a name-to-type table by reflection over concrete MonsterEffect
 * subclasses, which CreateEffect does not consult.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
namespace Ixvera.Gs.Monster_Effect
{
    public class MonsterEffectFactory
    {
        /// <summary>
        /// Static slot for a shared instance; it starts null, and every method here is an instance
        /// method, so callers need it assigned first.
        /// </summary>
        public static MonsterEffectFactory Instance = null;
        /// <summary>
        /// Short class name to type, filled only by Init; it stays null until Init has run.
        /// </summary>
        private Dictionary<string, Type> allTypes;
        public void Init()
        {
            allTypes = new Dictionary<string, Type>();
            Type monsterEffectType = typeof(MonsterEffect);
            // GetCallingAssembly returns the assembly of the method that called Init, so the scan
            // covers the caller's types rather than necessarily this class's own assembly.
            Type[] allTypesInCsharp = Assembly.GetCallingAssembly().GetTypes();
            foreach (Type type in allTypesInCsharp)
            {
                // Keeps concrete subclasses only; abstract types such as OperateRowBase and
                // MonsterEffect itself are skipped by IsAbstract.
                if (!monsterEffectType.IsAssignableFrom(type) || type.IsAbstract)
                {
                    continue;
                }
                string fullName = type.FullName;
                // The key is the text after the last dot. Example: Ixvera.Gs.Monster_Effect.Burn
                // gives the dot's index plus one and the key Burn. A name with no dot gives -1 + 1
                // = 0 and keeps the whole name. A nested type keeps its outer class name joined by
                // a plus sign, since FullName marks nesting with +.
                int startIdx = fullName.LastIndexOf('.');
                startIdx++;
                // Dictionary.Add throws on a repeated key, so when two subclasses in different
                // namespaces share a short name, the first entry stays and the second's exception
                // message is logged.
                try
                {
                    string typeName = fullName.Substring(startIdx, fullName.Length - startIdx);
                    allTypes.Add(typeName, type);
                }
                catch (Exception e)
                {
                    Swift.LogManager.Instance.Warning(e.Message);
                }
            }
        }
        /// <summary>
        /// Builds and discards a full instance just to test the id; an unknown id also writes the
        /// same warning that CreateEffect logs.
        /// </summary>
        public bool ExistEffectClass(string classId)
        {
            MonsterEffect effect = CreateEffect(classId);
            return null != effect;
        }
        /// <summary>
        /// Returns a new instance on each call, or null for an id with no case. Ids must match the
        /// class names letter for letter, and a null classId falls to the default branch.
        /// </summary>
        public MonsterEffect CreateEffect(string classId)
        {
            MonsterEffect effect = null;
            switch (classId)
            {
                case "AbsorbElementWhenHurt":
                    effect = new AbsorbElementWhenHurt();
                    break;
                case "AbsorbElementWhenNotHurt":
                    effect = new AbsorbElementWhenNotHurt();
                    break;
                case "AddElement":
                    effect = new AddElement();
                    break;
                case "AddEnergyWhenMakeElement":
                    effect = new AddEnergyWhenMakeElement();
                    break;
                case "AppearTreasureBox":
                    effect = new AppearTreasureBox();
                    break;
                case "AttackCountLimit":
                    effect = new AttackCountLimit();
                    break;
                case "BlockExtraProp":
                    effect = new BlockExtraProp();
                    break;
                case "Burn":
                    effect = new Burn();
                    break;
                case "ChangeColumn":
                    effect = new ChangeColumn();
                    break;
                case "ChangeElement":
                    effect = new ChangeElement();
                    break;
                case "ChangeNewBornExtraProp":
                    effect = new ChangeNewBornExtraProp();
                    break;
                case "ChangeRow":
                    effect = new ChangeRow();
                    break;
                case "CombineElementMakeDamage":
                    effect = new CombineElementMakeDamage();
                    break;
                case "ComboReduction":
                    effect = new ComboReduction();
                    break;
                case "DamageLimitMakeDamage":
                    effect = new DamageLimitMakeDamage();
                    break;
                case "ElementEnoughMakeDamage":
                    effect = new ElementEnoughMakeDamage();
                    break;
                case "DamageInRound":
                    effect = new DamageInRound();
                    break;
                case "DamagePropertyReduction":
                    effect = new DamagePropertyReduction();
                    break;
                case "DamageTypeReduction":
                    effect = new DamageTypeReduction();
                    break;
                case "DestroyColumn":
                    effect = new DestroyColumn();
                    break;
                case "DestroyElement":
                    effect = new DestroyElement();
                    break;
                case "DestroyRandom":
                    effect = new DestroyRandom();
                    break;
                case "DestroyRow":
                    effect = new DestroyRow();
                    break;
                case "DestroyX":
                    effect = new DestroyX();
                    break;
                case "Dizzy":
                    effect = new Dizzy();
                    break;
                case "DownElementLvReduction":
                    effect = new DownElementLvReduction();
                    break;
                case "EnergyReduction":
                    effect = new EnergyReduction();
                    break;
                case "HealthRecovery":
                    effect = new HealthRecovery();
                    break;
                case "HeroLvReduction":
                    effect = new HeroLvReduction();
                    break;
                case "IceFireReduction":
                    effect = new IceFireReduction();
                    break;
                case "LimitElementPrefab":
                    effect = new LimitElementPrefab();
                    break;
                case "MaxDamageLimit":
                    effect = new MaxDamageLimit();
                    break;
                case "MoreDamageInRound":
                    effect = new MoreDamageInRound();
                    break;
                case "NoCriticalReduction":
                    effect = new NoCriticalReduction();
                    break;
                case "AttackLimitMakeDamage":
                    effect = new AttackLimitMakeDamage();
                    break;
                case "SwordLvReduction":
                    effect = new SwordLvReduction();
                    break;
                case "TerrainDyn":
                    effect = new TerrainDyn();
                    break;
                case "TerrainDynGround":
                    effect = new TerrainDynGround();
                    break;
                case "TerrainStatic":
                    effect = new TerrainStatic();
                    break;
                case "UpgradeColumn":
                    effect = new UpgradeColumn();
                    break;
                case "UpgradeElement":
                    effect = new UpgradeElement();
                    break;
                case "UpgradeRandom":
                    effect = new UpgradeRandom();
                    break;
                case "UpgradeRow":
                    effect = new UpgradeRow();
                    break;
                case "UpgradeX":
                    effect = new UpgradeX();
                    break;
                case "UpperElementLvReduction":
                    effect = new UpperElementLvReduction();
                    break;
                // Unknown ids are only logged; the null result is what tells callers the lookup
                // failed.
                default:
                    Swift.LogManager.Instance.Warning("Can not find monster effect class:" + classId);
                    break;
            }
            return effect;
        }
    }
}
