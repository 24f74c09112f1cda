// Stand-in for the game's HeroAttribute: a racer's battle stats from its hero, pet and props; buffs change the arrays.
using System.Collections.Generic;
using URunWebAPI.Models;

public class HeroAttribute : SparkBehaviour
{
    public float[] attackValueAdd = new float[4];
    public float[] hitValueAdd = new float[4];
    public float[] critical = new float[4];
    public float propBattleReduceTime;
    public float MaxStamina = 100f;
    public float initEnergy;
    public int uniquePropId = -1;

    private int[] propIds = new int[0];

    // stamina grows with the hero's level and star, the start energy with the pet's level
    public void Init(HeroData heroData, PetData petData, int uniquePropId, int[] propIds)
    {
        MaxStamina = 100f + 10f * (heroData.level - 1) + 20f * (heroData.star - 1);
        initEnergy = petData != null ? 5f * petData.level : 0f;
        this.uniquePropId = uniquePropId;
        this.propIds = propIds ?? new int[0];
    }

    // the base ids (1010, 1020, ...) of the props the hero carries
    public List<int> GetAvilablePropBaseId()
    {
        var ids = new List<int>();
        foreach (var id in propIds)
        {
            if (id > 0)
            {
                ids.Add(id / 10 * 10);
            }
        }
        return ids;
    }

    // level offset of a carried prop: its id minus the base id (1021 -> 1), 0 if not carried
    public int GetBattlePropLevel(int propBaseId)
    {
        foreach (var id in propIds)
        {
            if (id > 0 && id / 10 == propBaseId / 10)
            {
                return id - propBaseId;
            }
        }
        return 0;
    }
}
