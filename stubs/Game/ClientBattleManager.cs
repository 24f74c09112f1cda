// Stand-in for the game's client battle manager: the heroes of the race, the level's extent and the PVP racers.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class ClientBattleManager : SparkSingleton<ClientBattleManager>
{
    // each battle event's listener method name
    public static Dictionary<EvtType, string> Evt2String =
        Enum.GetValues(typeof(EvtType)).Cast<EvtType>().Distinct().ToDictionary(e => e, e => e.ToString());

    public List<Hero> Heros = new List<Hero>();
    public bool IsPVE = true;
    public float MapStartPos;
    public float LevelDistance;

    readonly List<Hero> notManagedHeros = new List<Hero>();
    readonly List<Hero> blackManTargets = new List<Hero>();
    internal AccountWaitInfo[] pvpInfos = new AccountWaitInfo[0];

    public void addHero(Hero hero)
    {
        if (hero != null && !Heros.Contains(hero))
            Heros.Add(hero);
    }

    // a hero that takes part in the scene but not in the race ranking
    public void AddNotManagedHero(Hero hero)
    {
        if (hero != null && !notManagedHeros.Contains(hero))
            notManagedHeros.Add(hero);
    }

    // a hero the black man hunts
    public void AddHero2UserInfoForBalckMan(Hero hero)
    {
        if (hero != null && !blackManTargets.Contains(hero))
            blackManTargets.Add(hero);
    }

    // the heroes, furthest run first
    public List<Hero> GetRankedHeros()
    {
        Heros.RemoveAll(h => h == null);
        return Heros.OrderByDescending(h => h.cachedTransform.position.x - MapStartPos).ToList();
    }

    public void SetPVPHeroInfo(AccountWaitInfo[] infos)
    {
        pvpInfos = infos ?? new AccountWaitInfo[0];
    }

    public AccountWaitInfo GetHeroInfoById(int id)
    {
        return pvpInfos.FirstOrDefault(i => i != null && i.id == (uint)id);
    }

    // the player green, the black man red, the others white
    public Color GetHeroFontColorByHero(Hero hero)
    {
        if (hero is Player)
            return Color.green;
        return hero.IsBlackMan ? Color.red : Color.white;
    }
}
