// Stand-in for the game's Player: the local player's hero.
public class Player : Hero
{
    private static Player instance;
    private float sheepRatio;

    // the local player: the one that woke last, else found in the scene
    public static Player Instance
    {
        get
        {
            if (instance == null)
            {
                instance = FindObjectOfType<Player>();
            }
            return instance;
        }
    }

    void Awake()
    {
        instance = this;
    }

    // turned into a sheep for time seconds: the effect, speed x speedRatio, jumps of sheepJump
    public void sheeped(float time, string effect, float speedRatio, float sheepJump)
    {
        Unsheep();
        setPropEffect(effect, time);
        sheepRatio = speedRatio;
        changeMaxSpeed(speedRatio);
        jumpSpeed = sheepJump;
        CancelInvoke("Unsheep");
        Invoke("Unsheep", time);
    }

    void Unsheep()
    {
        if (sheepRatio > 0)
        {
            restoreMaxSpeed(sheepRatio);
        }
        sheepRatio = 0;
        jumpSpeed = 10f;
    }
}
