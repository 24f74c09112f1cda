// Stand-in for the game's RunMotor: the forward power a running hero moves with (Hero drives the body while it is enabled).
public class RunMotor : SparkBehaviour
{
    public float Power = 8f;
}
