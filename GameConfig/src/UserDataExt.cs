using System.Collections.Generic;
using System.Linq;
using URunWebAPI.Models;

// Helpers over URunWebAPI.Models.UserData: item counts, server result bookkeeping, PVP win counts.
public static class UserDataExt
{
    public static int GetItemNum(this UserData ud, int itemId)
    {
        // 0 when there is no item list or no entry for the id.
        if (ud.Items == null)
        {
            return 0;
        }
        ItemData item = ud.Items.FirstOrDefault(i => i.itemId == itemId);
        return item == null ? 0 : item.count;
    }

    public static void SetItemNum(this UserData ud, int itemId, int num)
    {
        // Creates the list and entry as needed, and overwrites the count of the first match.
        if (ud.Items == null)
        {
            ud.Items = new List<ItemData>();
        }
        ItemData item = ud.Items.FirstOrDefault(i => i.itemId == itemId);
        if (item == null)
        {
            item = new ItemData { itemId = itemId };
            ud.Items.Add(item);
        }
        item.count = num;
    }

    // The upper bar's resources, as the new totals a server result carries.
    public static void processUpperbarItems(this UserData ud, int gold, int diamond, int energy, int stamina)
    {
        ud.gold = gold;
        ud.diamond = diamond;
        ud.energy = energy;
        // Stamina is stored in hp.
        ud.hp = stamina;
    }

    // Adds rewarded (or spent, when negative) items to the bag and new equipment to the equip list;
    // the upper bar's resources are left to processUpperbarItems.
    public static void processSpecialItems(this UserData ud, List<BagItem> items, List<EquipData> equips)
    {
        if (items != null)
        {
            foreach (BagItem item in items)
            {
                // Null entries and the four upper-bar ids are skipped. Quantities add up: 3 held
                // plus 2 gives 5. A negative quantity subtracts, with no floor at zero.
                if (item == null || item.id == BagItem.GOLD || item.id == BagItem.DIAMOND || item.id == BagItem.ENERGY || item.id == BagItem.HP)
                {
                    continue;
                }
                ud.SetItemNum(item.id, ud.GetItemNum(item.id) + item.quantity);
            }
        }
        if (equips != null)
        {
            if (ud.Equips == null)
            {
                ud.Equips = new List<EquipData>();
            }
            foreach (EquipData equip in equips)
            {
                // Equipment already held with the same id is kept, and the new one is dropped.
                if (equip != null && !ud.Equips.Any(e => e.id == equip.id))
                {
                    ud.Equips.Add(equip);
                }
            }
        }
    }

    public static HeroView GetCurrentHeroView(this UserData ud)
    {
        return (HeroView)ud.currentHeroCfg;
    }

    // Ladder (rank) races played or won with that hero.
    public static int GetPVPLadderCount(List<PvPRecord> records, bool win, int heroCfgId)
    {
        // Sums over every record for that hero. A null list counts as 0.
        return records == null ? 0 : records.Where(r => r.heroCfg == heroCfgId).Sum(r => win ? r.rankWin : r.rank);
    }

    // Bounty (gold) races played or won with that hero.
    public static int GetPVPBountyCount(UserData ud, bool win, int heroCfgId)
    {
        return ud.PvPRecords == null ? 0 : ud.PvPRecords.Where(r => r.heroCfg == heroCfgId).Sum(r => win ? r.goldWin : r.gold);
    }

    // Chaos (brawl) races played or won with that hero.
    public static int GetPVPChaosCount(UserData ud, bool win, int heroCfgId)
    {
        return ud.PvPRecords == null ? 0 : ud.PvPRecords.Where(r => r.heroCfg == heroCfgId).Sum(r => win ? r.brawlWin : r.brawl);
    }
}
