/*
 * The first Player to enter the trigger spawns a black hole at SpawnPos and, half a second later,
 * a curse box at the same spot. The box starts with gravity off and the player's horizontal
 * velocity, then after another 0.3 seconds falls with gravity scale 3.5. trigHero latches the
 * first player, so the sequence runs at most once per component.
 */
using System.Collections;
using Spark;
using UnityEngine;

public class TrigSpawnCursebox : MonoBehaviour
{
    public Transform SpawnPos;

    private Hero trigHero;

    private string blackHole = "Client/Props/BlackHole";
    private string curseBox = "Client/Props/PickupCurseBox";

    private void OnTriggerEnter2D(Collider2D other)
    {
        var hero = other.GetComponent<Player>();
        if (hero == null)
        {
            return;
        }

        if (trigHero != null)
        {
            return;
        }
        trigHero = hero;

        Resources.Load<GameObject>(blackHole).Clone(SpawnPos.position, Quaternion.identity);

        StartCoroutine(SpawnBox(hero));
    }

    private IEnumerator SpawnBox(Player hero)
    {
        yield return new WaitForSeconds(0.5f);

        var box = Resources.Load<GameObject>(curseBox).Clone(SpawnPos.position, Quaternion.identity);


        // With gravity off and no vertical velocity, the box moves level for its first 0.3 seconds
        // before it drops.
        box.GetComponent<Rigidbody2D>().gravityScale = 0f;
        // 赋固定初速
        box.GetComponent<Rigidbody2D>().velocity = new Vector2(hero.cachedRigidBody2D.velocity.x, 0f);


        yield return new WaitForSeconds(0.3f);
        box.GetComponent<Rigidbody2D>().gravityScale = 3.5f;
    }
}
