/*
 * Defines the bag entry as an integer id with a quantity, a table of named integer constants
 * beside it, and two small holders: a type/status pair and a before-and-after snapshot of account
 * level and experience.
 */
using System;

namespace URunWebAPI.Models {
    public class BagItem {
        /// <summary>
        /// These are C# constants, so their values are compiled into every caller, and changing one
        /// means rebuilding those callers.
        /// </summary>
        public const int GOLD = 10000;
        public const int DIAMOND = 10001;
        public const int TOKEN = 10004;
        public const int ENERGY = 10005;
        public const int VICTROYSTONE = 10006;
        public const int EXP = 10007;
        public const int HP = 10008;
        public const int DUST = 10009;
        public const int RANKCOIN = 10010;
        public const int RANK_TICKET = 10030;

        public const int BUY_HERO_FIRE = 22500;
        public const int BUY_PET_MONKEY = 25001;
        //跨按钮处理友情红包的显示
        public const int FRIEND_BOX = 40900;

        public const int PVP_3_TICKET = 10031;
        public const int PVP_4_TICKET = 10032;

        public const int OPEN_TREASURE_BOX = 10033;//or more if exists

        public int id { get; set; }
        public int quantity { get; set; }
    }
    public class LevelConditionStatus{
        public int Type { get; set; }
        public int Status { get; set; }

    }
    public class AccountLvExpChange {
        public int OldLv { get; set; }
        public int OldExp { get; set; }
        public int NewLv { get; set; }
        public int NewExp { get; set; }
    }
}
