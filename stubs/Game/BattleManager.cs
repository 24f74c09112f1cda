// Stand-in for the game's server-side battle manager a hero belongs to.
using System.Collections.Generic;

public class BattleManager
{
    public List<Hero> Heros = new List<Hero>();
    public ServerBattleManager serverBattleManger;
}
