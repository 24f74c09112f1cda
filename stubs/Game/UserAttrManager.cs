// Stand-in for the game's user attribute manager: the user's attack rating.
public class UserAttrManager : SparkSingleton<UserAttrManager>
{
    public int UserAttack;
}
