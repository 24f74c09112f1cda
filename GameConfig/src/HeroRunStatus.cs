// Whether a hero is standing or running.
public enum HeroRunStatus
{
    /// <summary>
    /// Idle is 0, the value of an unset field.
    /// </summary>
    Idle,
    Run,
}
