// Stand-in for the game's hero view component: the character's look, with the holder the buff effects hang on.
using UnityEngine;

public class HeroViewComp : SparkBehaviour
{
    public Transform ShieldHolder;
}
