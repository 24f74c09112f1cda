// Stand-in for the game's EscapeRunner: marks the hero the black men chase.
public class EscapeRunner : SparkBehaviour
{
}
