/*
 * Plain data for PvP groups and friends: PVPGroupInfo holds the group rank and a member list that
 * starts empty, PVPGroupPlayerInfo describes one member's profile, hero, pet, totals, equips and
 * records, and FriendInfo is a flat friend summary.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using URunWebAPI.Core;

namespace URunWebAPI.Models {
    public class PVPGroupInfo : CommonResult {//PVP组
        public PVPGroupInfo()
            : base() {
            members = new List<PVPGroupPlayerInfo>();
        }
        public int rank {get; set;}
        //  组排名　　　　   // X 当前第 X 名 -- 显示在组排名右边
        public List<PVPGroupPlayerInfo> members {get; set;} // 种子数55，右边还有个名次：x/11
    }
    /// <summary>
    /// Marked Serializable for .NET serialization; it has no protobuf attributes.
    /// </summary>
    [System.Serializable]
    public class PVPGroupPlayerInfo {//PVP玩家信息
        public uint id {get; set;}
        public string name {get; set;}
        public int level {get; set;}
        public int charm {get; set;}
        public int pvpPoint {get; set;}
        public int pvpRank {get; set;}
        
        public int heroCfg {get; set;}
        public int heroLv {get; set;}
        public int heroStar {get; set;}
        
        public int petCfg {get; set;}
        public int petLv {get; set;}
        public int petStar {get; set;}
        /// <summary>
        /// These list members have no initializer and stay null until assigned.
        /// </summary>
        public List<int> unlockedHeros {get; set;}
        public List<int> unlockedPets {get; set;}
        
        /// <summary>
        /// Signed int here, while FriendData keeps its gold and diamond totals as uint, so copying
        /// between them needs a cast.
        /// </summary>
        public int pvpGoldTotal {get; set;}
        public int pvpDiamondTotal {get; set;}
        public int pvpBlackManCoinTotal {get; set;}
        public List<EquipData> equips {get; set;}
        public List<PvPRecord> pvpRecords {get; set;}
    }

    public class FriendInfo {//好友信息
        public uint id {get;set;}
        public string name {get;set;}
        public int pvpPoint {get;set;}
        public int pvpRank {get;set;}
        public int heroCfg {get;set;}
        public int heroLv {get;set;}
        public int petCfg {get;set;}
        public int petLv {get;set;}
        public int lastSend {get;set;}
    }
}
