/*
 * Destroys the object of any Robot that enters this trigger; other colliders are ignored.
 */
using UnityEngine;

public class TrigDestroyRobot : SparkBehaviour
{
    void OnTriggerEnter2D(Collider2D other)
    {
        var robot = other.GetComponent<Robot>();
        if (robot == null)
        {
            return;
        }

        Destroy(robot.cachedGameObject);
    }
}
