// Battle prop ids (level 1); a prop of level n has id + n - 1.
public enum PropBaseId
{
    Missile = 1010,
    Morph = 1020,
    Octopus = 1030,
    Magnet = 1040,
    Robot = 1050,
    Speed = 1060,
    Shield = 1070,
    /// <summary>
    /// BUTT follows Shield, so its value is 1071.
    /// </summary>
    BUTT,
}
