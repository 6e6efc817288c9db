using System.Collections.Generic;
using Swift;
using Swift.Lib;
using Ixvera.Common;

namespace Ixvera.Gs
{
    /// <summary>
    /// One attack on the monster: its hits and the attack info that amplifiers and reductions
    /// read (attackType, property, row, col, heroLv, elementLv, swordLv, elementType, combo,
    /// extraAmp, hero, weapon). allDamages holds every hit; EffectDamage only those added with
    /// AddEffectDamage, which the skill and bomb views play one by one.
    /// </summary>
    public class DamageContainer
    {
        private List<DamageData> effectDamage = new List<DamageData>();

        public List<DamageData> allDamages = new List<DamageData>();

        public DamageContainer(Dbase info)
        {
            Info = info != null ? info : new Dbase();
        }

        public Dbase Info { get; private set; }

        public AttackType AttackType
        {
            get { return (AttackType)Info.QueryInt("attackType"); }
        }

        public PropertyType Property
        {
            get { return (PropertyType)Info.QueryInt("property"); }
        }

        public int Row
        {
            get { return Info.QueryInt("row"); }
        }

        public int Col
        {
            get { return Info.QueryInt("col"); }
        }

        public int HeroLv
        {
            get { return Info.QueryInt("heroLv"); }
        }

        public int ElementLv
        {
            get { return Info.QueryInt("elementLv"); }
        }

        public int Combo
        {
            get { return Info.QueryInt("combo"); }
        }

        public List<DamageData> EffectDamage
        {
            get { return effectDamage; }
        }

        /// <summary>
        /// Sum of all hits, as the monster will take it.
        /// </summary>
        public Float TotalDamage
        {
            get
            {
                Float total = Float.New(0);
                for (int i = 0; i < allDamages.Count; i++)
                {
                    total += allDamages[i].Damage;
                }
                return total;
            }
        }

        public DamageData AddEffectDamage(Float damage)
        {
            return AddEffectDamage(damage, false);
        }

        public DamageData AddEffectDamage(Float damage, bool critical)
        {
            var data = new DamageData(damage, critical);
            effectDamage.Add(data);
            allDamages.Add(data);
            return data;
        }

        internal DamageData AddDamage(Float damage, bool critical)
        {
            var data = new DamageData(damage, critical);
            allDamages.Add(data);
            return data;
        }

        public override string ToString()
        {
            return string.Format("[{0} {1} {2}_{3}: {4}]", AttackType, Property, Row, Col, string.Join(",", allDamages));
        }
    }
}
