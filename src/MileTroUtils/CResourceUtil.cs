/*
 * Returns a text file's contents, read through MileTro.ResourceMgr, to CLua scripts.
 */
using UnityEngine;

namespace MileTroUtils
{
    // 提供给CLua调用的Resource工具集
    public static class CResourceUtil
    {
        public static string LoadTextFile(string file)
        {
            return MileTro.ResourceMgr.Instance.ReadString(file);
        }
    }
}
