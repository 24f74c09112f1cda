// Stand-in for the game's Robot: the robot prop's body in the level.
public class Robot : SparkBehaviour
{
}
