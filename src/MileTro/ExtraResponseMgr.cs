/*
 * Runs server extra-response records by their integer "erId", using a table of three handlers
 * filled in the constructor. Two handlers pass the "para1" record, or the "para1" record array, to
 * the player's Refresh. The third grants the "para1" bonus array through BonusMgr, with "para2" as
 * the source.
 */
using Ixvera.Gs;
using Swift.Lib;
using SwiftFramework.Core;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace MileTro
{
    public class ExtraResponseMgr
    {
        public static ExtraResponseMgr Instance = new ExtraResponseMgr();

        public Dictionary<int, Action<PlayerData, Dbase>> extraResponseDic
            = new Dictionary<int, Action<PlayerData, Dbase>>();

        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so each id can map to only one handler.
        /// </summary>
        protected ExtraResponseMgr()
        {
            extraResponseDic.Add((int)ExtraResponseDefine.RefreshPlayerVariable, ER_RefreshPlayerMultiData);
            extraResponseDic.Add((int)ExtraResponseDefine.RefreashPlayerSimpleVariable, ER_RefreshPlayerSimpleData);
            extraResponseDic.Add((int)ExtraResponseDefine.GiveBonus, ER_GiveBonus);
        }

        public void ProcessExtraResponse(PlayerData player, Dbase db)
        {
            var erId = db.QueryInt("erId");
            // An erId of 0 stops processing and puts the whole record in the exception message. An
            // id that is not in the table makes the dictionary indexer throw KeyNotFoundException.
            if (erId == 0)
                throw new Exception(string.Format("err extraResponseDb {0}", db.ToString()));
            extraResponseDic[erId](player, db);
        }

        public void Init()
        {
        }

        private void ER_RefreshPlayerMultiData(PlayerData player, Dbase data)
        {
            var dbArray = data.QueryDbaseArray("para1");
            player.Refresh(dbArray);
        }

        private void ER_RefreshPlayerSimpleData(PlayerData player, Dbase data)
        {
            var dbRefresh = data.QueryDbase("para1");
            player.Refresh(dbRefresh);
        }

        private void ER_GiveBonus(PlayerData player, Dbase data)
        {
            var bonus = data.QueryDbaseArray("para1");
            var source = data.QueryString("para2");
            BonusMgr.Instance.DoBonus(player, bonus, source, new string[] { });
        }
    }
}
