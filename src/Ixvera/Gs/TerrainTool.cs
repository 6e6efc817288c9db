using System;
using System.Collections.Generic;
using Swift;

namespace Ixvera.Gs
{
    /// <summary>
    /// Builds the conditions and collider effects a TerrainInfo names, and finds the cells the
    /// static terrains are put on. The T* classes are found by name once (LoadAllCondtions,
    /// LoadAllColliderEffect); a parsed entry ("TNeedElement:3") is made once and shared, as the
    /// classes keep nothing but their arguments.
    /// </summary>
    public class TerrainTool
    {
        private static Dictionary<string, Type> conditionTypes;
        private static Dictionary<string, Type> effectTypes;
        private static Dictionary<string, TCondition> conditions = new Dictionary<string, TCondition>();
        private static Dictionary<string, TColliderEffect> effects = new Dictionary<string, TColliderEffect>();

        public static void LoadAllCondtions()
        {
            conditionTypes = LoadTypes(typeof(TCondition));
        }

        public static void LoadAllColliderEffect()
        {
            effectTypes = LoadTypes(typeof(TColliderEffect));
        }

        /// <summary>
        /// Forgets the entries parsed so far, so that they are made again from the loaded classes.
        /// </summary>
        public static void InitTerrainConditions()
        {
            conditions.Clear();
            effects.Clear();
        }

        private static Dictionary<string, Type> LoadTypes(Type baseType)
        {
            var map = new Dictionary<string, Type>();
            Type[] types = baseType.Assembly.GetTypes();
            for (int i = 0; i < types.Length; i++)
            {
                if (baseType.IsAssignableFrom(types[i]) && !types[i].IsAbstract)
                {
                    map[types[i].Name] = types[i];
                }
            }
            return map;
        }

        public static List<TCondition> CreateConditions(string[] names)
        {
            if (conditionTypes == null)
            {
                LoadAllCondtions();
            }
            var list = new List<TCondition>();
            if (names == null)
            {
                return list;
            }
            for (int i = 0; i < names.Length; i++)
            {
                TCondition condition;
                if (!conditions.TryGetValue(names[i], out condition))
                {
                    condition = Create<TCondition>(conditionTypes, names[i]);
                    if (condition == null)
                    {
                        continue;
                    }
                    condition.Init(ParseArgs(names[i]));
                    conditions[names[i]] = condition;
                }
                list.Add(condition);
            }
            return list;
        }

        public static List<TColliderEffect> CreateColliderEffects(string[] names)
        {
            if (effectTypes == null)
            {
                LoadAllColliderEffect();
            }
            var list = new List<TColliderEffect>();
            if (names == null)
            {
                return list;
            }
            for (int i = 0; i < names.Length; i++)
            {
                TColliderEffect effect;
                if (!effects.TryGetValue(names[i], out effect))
                {
                    effect = Create<TColliderEffect>(effectTypes, names[i]);
                    if (effect == null)
                    {
                        continue;
                    }
                    effect.Init(ParseArgs(names[i]));
                    effects[names[i]] = effect;
                }
                list.Add(effect);
            }
            return list;
        }

        private static T Create<T>(Dictionary<string, Type> types, string entry) where T : class
        {
            if (string.IsNullOrEmpty(entry))
            {
                return null;
            }
            string name = entry.Split(':')[0].Trim();
            Type type;
            if (!types.TryGetValue(name, out type))
            {
                LogManager.Instance.Error("Can not find terrain class:" + name);
                return null;
            }
            return (T)Activator.CreateInstance(type);
        }

        private static string[] ParseArgs(string entry)
        {
            var parts = entry.Split(':');
            var args = new string[parts.Length - 1];
            for (int i = 1; i < parts.Length; i++)
            {
                args[i - 1] = parts[i].Trim();
            }
            return args;
        }

        /// <summary>
        /// The cells of ring round, counted from the middle of the board: on a 4 board ring 1 is
        /// the middle 2x2 and ring 2 the edge; on a 5 board ring 1 is the centre, ring 2 the 8
        /// cells around it and ring 3 the edge. Row by row.
        /// </summary>
        public static TerrainPos[] FindTerrainPos(int mapSize, int round)
        {
            var list = new List<TerrainPos>();
            int offset = mapSize % 2 == 0 ? 1 : 2;
            for (int i = 0; i < mapSize; i++)
            {
                for (int j = 0; j < mapSize; j++)
                {
                    int distance = Math.Max(Math.Abs(2 * i - (mapSize - 1)), Math.Abs(2 * j - (mapSize - 1)));
                    if ((distance + offset) / 2 == round)
                    {
                        list.Add(new TerrainPos(i, j));
                    }
                }
            }
            return list.ToArray();
        }

        /// <summary>
        /// The cells of two opposite board sides: dir 1 the left and right columns, dir 2 the top
        /// and bottom rows; null for any other dir.
        /// </summary>
        public static TerrainPos[] FindTerrainSide(int mapSize, int dir)
        {
            if (mapSize <= 0 || (dir != 1 && dir != 2))
            {
                return null;
            }
            var list = new List<TerrainPos>();
            for (int i = 0; i < mapSize; i++)
            {
                if (dir == 1)
                {
                    list.Add(new TerrainPos(i, 0));
                    list.Add(new TerrainPos(i, mapSize - 1));
                }
                else
                {
                    list.Add(new TerrainPos(0, i));
                    list.Add(new TerrainPos(mapSize - 1, i));
                }
            }
            return list.ToArray();
        }
    }
}
