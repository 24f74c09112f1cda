// Argument of Hero.EFFECT_ADD: which debuff hit which hero, and whether it died of it.
public class DebuffEffectData
{
    /// <summary>
    /// This is a class, so every handler of one event shares this instance.
    /// </summary>
    public Hero owner;
    public int debuffType;
    public bool isDie;
}
