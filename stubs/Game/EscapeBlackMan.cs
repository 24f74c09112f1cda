// Stand-in for the game's EscapeBlackMan: makes its hero a black man that knocks down the runners it catches.
using UnityEngine;

public class EscapeBlackMan : SparkBehaviour
{
    public bool NoCatchTrig;

    void Awake()
    {
        var hero = GetComponent<Hero>();
        if (hero != null)
        {
            hero.IsBlackMan = true;
        }
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        var runner = other.GetComponent<EscapeRunner>();
        if (NoCatchTrig || runner == null)
        {
            return;
        }
        var hero = runner.GetComponent<Hero>();
        if (hero != null)
        {
            hero.hitByRocket(1f);
        }
    }
}
