/*
 * Static combat helpers with no shared state: list access that clamps bad indexes, block element
 * matching and mapping of element type numbers, random picking of blocks, damage spread, per-level
 * card bonuses read from config, a compressed text encoding of user operations and its reader,
 * star rating from score, block parsing, and printing of a class-creation switch. The
 * config-backed helpers read ConfigMgr.Instance. The random helpers draw from the RandomGen the
 * caller passes in, so the order of calls on one generator decides their results.
 */
using Ixvera.Common;
using Swift;
using Swift.RandomUtil;
using Swift.Lib;
using System.Collections.Generic;
using UnityEngine;
using System;
using System.Text;

namespace Ixvera.Gs
{
    public static class CombatUtil
    {
        /// <summary>
        /// These three pieces build the text that GenerateCode prints: the switch opening, one case
        /// per type (with {0} as the key and {1} as the type name), and the closing default.
        /// </summary>
        private const string head = "switch(classId) {";
        private const string line = "  case \"{0}\":\n        clz = new {1}();\n        break;";
        private const string tail = "  default:\n        break;\n}";

        /// <summary>
        /// Clamps instead of throwing: an index below zero returns the first item and an index at
        /// or past the end returns the last, each with a warning. A null or empty list returns
        /// default(T), which is 0 for int and null for reference types. For example, index 5 on a
        /// three-item list returns arr[2].
        /// </summary>
        public static T SafeAccessArray<T>(this IList<T> arr, int index)
        {
            if( arr == null || arr.Count == 0)
            {
                LogManager.Instance.Warning("arr is null or empty!!");
                return default(T);
            }

            var ret = default(T);

            if( index < 0 )
            {
                ret = arr[0];
                LogManager.Instance.Warning("index < 0 ," + index);
            }
            else if( index >= arr.Count)
            {
                ret = arr[arr.Count - 1];
                LogManager.Instance.Warning("index > length ," + index);
            }
            else
            {
                ret = arr[index];
            }

            return ret;
        }

        /// <summary>
        /// Both the Type and the level must match. Sword blocks compare SwordLv, while fire, ice
        /// and hero blocks compare Level. Any other block returns false even when its type matches.
        /// </summary>
        public static bool CheckElement(BlockData data, int elementType, int elementLv)
        {
            if( data.Type != elementType )
            {
                return false;
            }

            if( data.IsSword )
            {
                return data.SwordLv == elementLv;
            }
            else if( data.IsFire || data.IsIce || data.IsHero )
            {
                return data.Level == elementLv;
            }

            return false;
        }

        /// <summary>
        /// Types 3 and 6 map to Fire, 4 and 7 map to Ice, and every other number maps to None.
        /// Together with IsSword, this makes 6 and 7 sword types that also carry Fire and Ice.
        /// </summary>
        public static PropertyType ElementTypeToProperty(int elementType)
        {
            if( elementType == 3 || elementType == 6 )
            {
                return PropertyType.Fire;
            }

            if( elementType == 4 || elementType == 7 )
            {
                return PropertyType.Ice;
            }

            return PropertyType.None;
        }

        public static bool IsSword(int elementType)
        {
            if( elementType == 2 || elementType == 6 || elementType == 7 )
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns null for a null or empty list. A one-item list is returned without calling the
        /// generator, so it consumes no random draw.
        /// </summary>
        public static BlockData RandomSelect(RandomGen random, List<BlockData> list)
        {
            if( list == null || list.Count == 0 )
            {
                return null;
            }

            if( list.Count == 1 )
            {
                return list[0];
            }

            return list[random.Random(list.Count)];
        }

        /// <summary>
        /// Returns null when the list is empty or n is zero or negative. When the list has n items
        /// or fewer, it returns all of them in their original order without a draw. Otherwise the
        /// indexes from SelectNFromM are mapped back into the list.
        /// </summary>
        public static BlockData[] RandomSelectN(RandomGen random, List<BlockData> list, int n)
        {
            if (list == null || list.Count == 0)
            {
                return null;
            }

            if (n <= 0)
            {
                return null;
            }

            if (list.Count <= n)
            {
                return list.ToArray();
            }

            var array = random.SelectNFromM(list.Count, n);
            var ret = new BlockData[array.Length];
            for (int i = 0; i < array.Length; i++)
            {
                ret[i] = list[array[i]];
            }

            return ret;
        }

        public static Float DamageFloatRange(RandomGen random, Float damage)
        {
            // Subtracting DamageFloatRange centres the draw around zero. For example, with
            // DamageFloatRange 10 a draw of 15 gives an offset of 5, so damage is scaled by 105
            // over FLOAT_UNIT_100.
            var angle = random.Random(GlobalConst.DamageFloatRange * 2) - GlobalConst.DamageFloatRange;
            return damage = damage * ((100 + angle) / GlobalConst.FLOAT_UNIT_100);
        }

        /// <summary>
        /// Level is 1-based, so level 1 reads index 0 of each array, and out-of-range levels clamp
        /// through SafeAccessArray. A missing card or missing extraProps returns an empty Dbase
        /// with no keys. Otherwise the result carries "attack", "damage" (taken from
        /// criticalDamage) and "chance".
        /// </summary>
        public static Dbase GetCardExtraProp(int card, int level)
        {
            var ret = new Dbase();

            var info = ConfigMgr.Instance.GetCard(card);
            if( info == null || info.extraProps == null)
            {
                return ret;
            }

            var db = info.extraProps;
            var attack = 0;
            var criticalDamage = 0;
            var criticalChance = 0;

            var levelIndex = level - 1;
            var attackArray = db.QueryIntArray("attack");
            if (attackArray != null)
            {
                attack += SafeAccessArray(attackArray, levelIndex);
            }
            var criticalDamageArray = db.QueryIntArray("criticalDamage");
            if (criticalDamageArray != null)
            {
                criticalDamage += SafeAccessArray(criticalDamageArray, levelIndex);
            }
            var criticalChanceArray = db.QueryFloatArray("criticalChance");
            if (criticalChanceArray != null)
            {
                // Critical chance is stored as a fraction and becomes a whole number through
                // int_value after multiplying by 100; for example, 0.25 gives 25.
                var temp = Float.New(SafeAccessArray(criticalChanceArray, levelIndex)) * 100;
                criticalChance += temp.int_value;
            }

            ret.Add("attack", attack);
            ret.Add("damage", criticalDamage);
            ret.Add("chance", criticalChance);
            return ret;
        }

        /// <summary>
        /// Reads the format written by OperateListToString: it decompresses, decodes UTF-8 and
        /// splits records on ';'. Null input returns null, and empty text returns an empty list.
        /// </summary>
        public static List<UserOperate> BuildOperateListFromString(byte[] bs)
        {
            if( bs == null )
            {
                return null;
            }

            bs = CompressUtil.SharpZipDecompress(bs, 0, bs.Length);
            var str = Encoding.UTF8.GetString(bs);
            var null_frame = -1;
            var list = new List<UserOperate>();
            if (!string.IsNullOrEmpty(str))
            {
                var strArray = str.Split(';');
                if (strArray != null)
                {
                    for (int i = 0; i < strArray.Length; i++)
                    {
                        var operate = new UserOperate();
                        operate.frame = null_frame;

                        // A bare number from 1 to 4, optionally followed by ":frame", is read as
                        // type 1 with that number as its only parameter; for example, "3:120"
                        // gives paras [3] and frame 120. Any other record is "type:p1,p2[:frame]";
                        // for example, "5:2,7:40" gives type 5, paras [2,7] and frame 40.
                        var subArray = strArray[i].Split(':');
                        var subArrayTypeNumber = int.Parse(subArray[0]);
                        if( subArrayTypeNumber > 0 && subArrayTypeNumber < 5)
                        {
                            operate.type = 1;
                            operate.paras = new int[] { subArrayTypeNumber };
                            if (subArray.Length >= 2)
                            {
                                operate.frame = int.Parse(subArray[1]);
                            }
                        }
                        else
                        {
                            operate.type = subArrayTypeNumber;
                            var subSubArray = subArray[1].Split(',');
                            // An empty parameter field, as in "5:", leaves paras null.
                            if (subSubArray != null && subArray[1].Length > 0)
                            {
                                operate.paras = new int[subSubArray.Length];
                                for (int j = 0; j < subSubArray.Length; j++)
                                {
                                    operate.paras[j] = int.Parse(subSubArray[j]);
                                }
                            }

                            if (subArray.Length >= 3)
                            {
                                operate.frame = int.Parse(subArray[2]);
                            }
                        }

                        list.Add(operate);
                    }
                }

            }

            return list;
        }

        /// <summary>
        /// Select operations write only their first parameter, which is the bare-number form the
        /// reader expects. Other operations write the type, ':' and their comma-joined parameters.
        /// The frame is appended after ':' unless it is -1. The joined text is encoded as UTF-8 and
        /// then compressed.
        /// </summary>
        public static byte[] OperateListToString(IList<UserOperate> list)
        {
            if( list == null )
            {
                return null;
            }

            var str = new StringBuilder();
            for (int i = 0; i < list.Count; i++)
            {
                var operate = list[i];
                if (operate.type == (int)UserOperate.Type.Select)
                {
                    str.Append(operate.paras[0]);
                }
                else
                {
                    str.Append(operate.type);
                    str.Append(":");
                    if (operate.paras != null && operate.paras.Length > 0)
                    {
                        for (int j = 0; j < operate.paras.Length; j++)
                        {
                            str.Append(operate.paras[j]);
                            if (j < operate.paras.Length - 1)
                            {
                                str.Append(",");
                            }
                        }
                    }
                }

                if (operate.frame != -1)
                {
                    str.Append(":");
                    str.Append(operate.frame);
                }

                if (i < list.Count - 1)
                {
                    str.Append(";");
                }
            }

            var bs = Encoding.UTF8.GetBytes(str.ToString());
            return CompressUtil.SharpZipCompress(bs, 0, bs.Length);
        }

        /// <summary>
        /// A lower score earns more stars: half of roundLimit or less gives 3, more than three
        /// quarters gives 1, anything between gives 2, and an unknown stage gives 0. For example,
        /// with roundLimit 20, a score of 10 gives 3, 15 gives 2 and 16 gives 1.
        /// </summary>
        public static int CalcStar(int stage, int score)
        {
            var info = ConfigMgr.Instance.GetStage(stage);
            if( info == null )
            {
                return 0;
            }

            var val = 0;
            if( score <= info.roundLimit * 0.5 )
            {
                val = 3;
            }
            else if(score > info.roundLimit * 0.75 )
            {
                val = 1;
            }
            else
            {
                val = 2;
            }

            return val;
        }

        /// <summary>
        /// Expects exactly five colon-separated integers in the order type:level:count:row:col, and
        /// any other field count returns null. For example, "3:2:1:4:5" with mapSize 8 gives a
        /// block at row 4, column 5.
        /// </summary>
        public static BlockData ParseBlockFromString(string str, int mapSize)
        {
            var array = str.Split(':');
            if(array == null || array.Length != 5 )
            {
                return null;
            }

            var type = int.Parse(array[0]);
            var level = int.Parse(array[1]);
            var count = int.Parse(array[2]);
            var row = int.Parse(array[3]);
            var col = int.Parse(array[4]);
            // A row or column equal to mapSize or larger is rejected with null.
            if(row >= mapSize || col >= mapSize )
            {
                return null;
            }

            var data = new BlockData();
            data.Row = row;
            data.Col = col;
            data.Copy(type, level, count);
            return data;
        }

        /// <summary>
        /// 该方法会在编辑器内执行，用以生成lua中CombatManager.CreateClassObject中的代码
        /// </summary>
        /// <param name="all">编辑器代码拿到的所有的types</param>
        public static void GenerateCode(Dictionary<string, Type> all)
        {
            // The generated switch is only logged as text, never returned or compiled. For
            // example, a key "Foo" mapped to type Bar produces a case "Foo" that creates new
            // Bar().
            var str = new StringBuilder();
            str.AppendLine(head);

            foreach (var kv in all)
            {
                str.AppendLine(string.Format(line, kv.Key, kv.Value.Name));
            }
            str.AppendLine(tail);
            LogManager.Instance.Info(str.ToString());
        }
    }
}
