// A hero's look: the value is the hero config id, the name the view under Client/Character/View/.
public enum HeroView
{
    /// <summary>
    /// Casting a hero config id to this enum relies on these exact values.
    /// </summary>
    HeroThunder = 100,
    HeroFire = 101,
    HeroRock = 102,
    HeroWind = 103,
    HeroIce = 106,
    HeroWater = 199,
}
