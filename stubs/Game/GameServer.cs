// Stand-in for the game's server: its tables and answers, computed in-process (plus its HTTP answer for sdk/valnetor).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using URunWebAPI.GameConfig;
using URunWebAPI.Models;

public static class GameServer
{
    public const int TOKEN_LOTTERY_COST = 500;
    public const int BOX_ONCE_COST = 50;
    public const int BOX_TEN_COST = 450;

    public static Random Rng = new Random();

    // getItemCost(1): Diamond<N> = money (N diamonds), Gold<N>/Hp<N> = diamonds for N gold/hp, Dress<N> = diamonds
    public static Dictionary<string, int> ShopCosts = new Dictionary<string, int>
    {
        { "Diamond60", 6 }, { "Diamond320", 30 }, { "Diamond1080", 98 }, { "Diamond2280", 198 }, { "Diamond6000", 488 },
        { "Gold2000", 20 }, { "Gold5500", 50 }, { "Gold18000", 150 }, { "Gold65000", 500 }, { "Gold225000", 1500 },
        { "Hp10", 10 }, { "Hp20", 18 }, { "Hp60", 50 }, { "Hp130", 100 }, { "Hp300", 200 },
        { "Dress4", 60 }, { "Dress5", 60 }, { "Dress6", 80 }, { "Dress7", 80 }, { "Dress8", 100 },
        { "Dress9", 100 }, { "Dress10", 120 }, { "Dress11", 120 }, { "Dress12", 150 }, { "Dress13", 150 },
    };

    // getItemCost(2): the token shop's TokenItemData by id (column 4 = the lucky-draw button)
    public static string TokenItems =
        "{\"1\":{\"id\":1,\"column\":1,\"discount\":100,\"price\":200}," +
        "\"2\":{\"id\":2,\"column\":1,\"discount\":80,\"price\":400}," +
        "\"5\":{\"id\":5,\"column\":2,\"discount\":100,\"price\":300}," +
        "\"9\":{\"id\":9,\"column\":3,\"discount\":90,\"price\":1000}," +
        "\"13\":{\"id\":13,\"column\":4,\"discount\":100,\"price\":500}}";

    // loot for the token lottery and the treasure box: one entry is drawn per draw
    public static List<BagItem> Loot = new List<BagItem>
    {
        new BagItem { id = BagItem.TOKEN, quantity = 50 },
        new BagItem { id = BagItem.HP, quantity = 5 },
        new BagItem { id = 10011, quantity = 1 },
        new BagItem { id = 34010, quantity = 1 },
    };

    // getWeekCheckAll: the seven days' rewards
    public static string WeekRewards =
        "{\"1\":{\"item\":[10000],\"quantity\":[500]},\"2\":{\"item\":[10001],\"quantity\":[20]}," +
        "\"3\":{\"item\":[10008],\"quantity\":[10]},\"4\":{\"item\":[10000,10004],\"quantity\":[1000,50]}," +
        "\"5\":{\"item\":[10001],\"quantity\":[50]},\"6\":{\"item\":[10033],\"quantity\":[1]}," +
        "\"7\":{\"item\":[10001,10033],\"quantity\":[100,2]}}";

    public static ActivityNotice Notice = new ActivityNotice { title = "公告", name = "开服活动", des = "活动期间每日登录领取钻石。" };

    // CD keys (8 or 12 characters) and the gift each gives; a key works once
    public static Dictionary<string, string> CDKeys = new Dictionary<string, string>
    {
        { "URUN2016", "新手礼包" }, { "VIPGIFT00001", "豪华礼包" },
    };
    public static HashSet<string> UsedCDKeys = new HashSet<string>();

    // passports / SDK account params the server knows
    public static HashSet<string> Accounts = new HashSet<string> { "valnetor01", "tencent:openid01" };
    public static HashSet<string> Tokens = new HashSet<string>();

    public static List<OrderData> Orders = new List<OrderData>();
    // nothing is ever paid unless a test's own call adds it here
    public static HashSet<int> PaidOrders = new HashSet<int>();
    public static HashSet<string> PaidCharges = new HashSet<string>();   // "<userId>:<goodType>" for sdk/valnetor

    public static List<PVPGroupPlayerInfo> Players = new List<PVPGroupPlayerInfo>
    {
        NewPlayer(1001, "飞毛腿", 120, 30, 800, 5000), NewPlayer(1002, "小旋风", 300, 12, 1500, 2000),
        NewPlayer(1003, "追风少年", 80, 55, 200, 9000), NewPlayer(1004, "夜行侠", 210, 8, 600, 300),
    };
    public static HashSet<uint> FriendIds = new HashSet<uint> { 1002, 1004 };

    // forgets what earlier calls changed: spent CD keys, sessions, orders and payments
    public static void Reset()
    {
        UsedCDKeys.Clear();
        Tokens.Clear();
        Orders.Clear();
        PaidOrders.Clear();
        PaidCharges.Clear();
    }

    static PVPGroupPlayerInfo NewPlayer(uint id, string name, int point, int coins, int diamonds, int gold)
    {
        return new PVPGroupPlayerInfo { id = id, name = name, level = 10, pvpPoint = point, pvpBlackManCoinTotal = coins,
            pvpDiamondTotal = diamonds, pvpGoldTotal = gold, heroCfg = 100, heroLv = 1, heroStar = 1 };
    }

    public static string GetItemCost(int type)
    {
        if (type == 1)
            return JsonConvert.SerializeObject(ShopCosts);
        return type == 2 ? TokenItems : "{}";
    }

    public static int ItemNum(UserData user, int itemId)
    {
        var item = user.Items == null ? null : user.Items.FirstOrDefault(i => i.itemId == itemId);
        return item == null ? 0 : item.count;
    }

    static List<BagItem> Draw(int times)
    {
        var rewards = new List<BagItem>();
        for (int i = 0; i < times; i++)
        {
            var loot = Loot[Rng.Next(Loot.Count)];
            Add(rewards, loot.id, loot.quantity);
        }
        return rewards;
    }

    // one entry per item id
    static void Add(List<BagItem> rewards, int id, int quantity)
    {
        var got = rewards.FirstOrDefault(r => r.id == id);
        if (got == null)
            rewards.Add(new BagItem { id = id, quantity = quantity });
        else
            got.quantity += quantity;
    }

    static int Sum(List<BagItem> rewards, int id)
    {
        return rewards.Where(r => r.id == id).Sum(r => r.quantity);
    }

    // the result carries the user's new totals; the cost is listed in Rewards as a negative quantity
    static RewardResult Reward(UserData user, List<BagItem> rewards)
    {
        var r = new RewardResult { Success = true, Gold = user.gold + Sum(rewards, BagItem.GOLD), Diamond = user.diamond + Sum(rewards, BagItem.DIAMOND),
            Energy = user.energy + Sum(rewards, BagItem.ENERGY), Stamia = user.hp + Sum(rewards, BagItem.HP) };
        r.Rewards = rewards;
        r.Equips = new List<EquipData>();
        return r;
    }

    static RewardResult Refuse(string msg)
    {
        return new RewardResult { Success = false, Message = msg };
    }

    public static RewardResult TokenLottery(UserData user)
    {
        if (ItemNum(user, BagItem.TOKEN) < TOKEN_LOTTERY_COST)
            return Refuse("徽章不足");
        return Reward(user, Draw(1));
    }

    public static RewardResult TreasureBox(UserData user, bool isContinuous)
    {
        if (!isContinuous && ItemNum(user, BagItem.OPEN_TREASURE_BOX) > 0)
        {
            var byTicket = Draw(1);
            Add(byTicket, BagItem.OPEN_TREASURE_BOX, -1);
            return Reward(user, byTicket);
        }
        int price = isContinuous ? BOX_TEN_COST : BOX_ONCE_COST;
        if (user.diamond < price)
            return Refuse("钻石不足");
        var rewards = Draw(isContinuous ? 10 : 1);
        Add(rewards, BagItem.DIAMOND, -price);
        return Reward(user, rewards);
    }

    public static CommonResult UseCDKey(string cdk)
    {
        string gift;
        if (cdk == null || !CDKeys.TryGetValue(cdk, out gift))
            return new CommonResult(false, "无效的CDKEY");
        if (!UsedCDKeys.Add(cdk))
            return new CommonResult(false, "该CDKEY已被使用");
        return new CommonResult(true, gift);
    }

    public static LoginResult CheckLogin(string passport, string param)
    {
        bool known = Accounts.Contains(param ?? "") || (!string.IsNullOrEmpty(passport) && Accounts.Contains(passport));
        if (!known)
            return new LoginResult { Success = false, Message = "账号不存在" };
        var token = Guid.NewGuid().ToString("N");
        Tokens.Add(token);
        return new LoginResult { Success = true, Message = "登录成功", Token = token };
    }

    public static OrderData CreateOrder(ulong userId, string goodType)
    {
        int price;
        if (goodType == null || !goodType.StartsWith("Diamond") || !ShopCosts.TryGetValue(goodType, out price))
            return new OrderData { Success = false, Message = "未知商品：" + goodType };
        var order = new OrderData { Success = true, OrderId = Orders.Count + 1, Userid = (uint)userId, Price = price,
            Diamond = int.Parse(goodType.Substring("Diamond".Length)) };
        Orders.Add(order);
        return order;
    }

    // a REST call by resource and parameters; null when the server has no such API
    public static CommonResult Call(string resource, Dictionary<string, string> args)
    {
        if (resource != "sdk/tencent/ysdk")
            return null;
        string arg;
        if (args.TryGetValue("order", out arg))
        {
            int id;
            bool paid = int.TryParse(arg, out id) && PaidOrders.Contains(id);
            return new CommonResult(paid, paid ? "订单" + id + "已支付" : "订单" + arg + "未支付");
        }
        if (!args.TryGetValue("token", out arg) || arg == null || !Tokens.Contains(arg))
            return new CommonResult(false, "登录已失效");
        return new CommonResult(true, "已支付订单：" + Orders.Count(o => PaidOrders.Contains(o.OrderId)));
    }

    public static PVPGroupInfo Ranking(Func<PVPGroupPlayerInfo, int> metric)
    {
        var all = Players.ToList();
        var self = Self();
        if (self != null)
            all.Add(self);
        all = all.OrderByDescending(metric).ToList();
        var info = new PVPGroupInfo { Success = true, rank = self == null ? 9999999 : all.IndexOf(self) };
        info.members = all.Take(100).ToList();
        return info;
    }

    public static PVPGroupInfo Friends()
    {
        var info = new PVPGroupInfo { Success = true };
        info.members = Players.Where(p => FriendIds.Contains(p.id)).ToList();
        var self = Self();
        if (self != null)
            info.members.Add(self);
        return info;
    }

    static PVPGroupPlayerInfo Self()
    {
        var u = UserData.Instance;
        if (u == null)
            return null;
        return new PVPGroupPlayerInfo { id = (uint)u.id, name = u.name, level = u.level, pvpPoint = u.pvpPoint, pvpRank = u.pvpRank,
            pvpGoldTotal = (int)u.pvpGoldTotal, pvpDiamondTotal = (int)u.pvpDiamondTotal, heroCfg = u.currentHeroCfg, petCfg = u.currentPetCfg };
    }

    // HTTP: the server on this machine (URRestClient.CenterAPI points here)
    public static int HttpPort = 18480;
    static HttpListener listener;

    public static string Listen()
    {
        if (listener == null)
        {
            listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + HttpPort + "/");
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }
        return "http://127.0.0.1:" + HttpPort + "/";
    }

    static void Serve()
    {
        while (listener.IsListening)
        {
            HttpListenerContext ctx;
            try { ctx = listener.GetContext(); } catch (Exception) { return; }
            var q = ctx.Request.QueryString;
            string text;
            if (ctx.Request.Url.AbsolutePath.TrimEnd('/') == "/sdk/valnetor")
            {
                bool paid = PaidCharges.Contains(q["id"] + ":" + q["good"]);
                ctx.Response.StatusCode = paid ? 200 : 402;
                text = paid ? "paid " + q["good"] : "unpaid " + q["good"];
            }
            else
            {
                ctx.Response.StatusCode = 404;
                text = "no such api";
            }
            var bytes = Encoding.UTF8.GetBytes(text);
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.Close();
        }
    }
}
