using UnityEngine;

// Base of the game's behaviours: cached components and destroy helpers that Invoke can call by name.
public class SparkBehaviour : uLink.MonoBehaviour
{
    private Transform _cachedTransform;
    private GameObject _cachedGameObject;
    private Rigidbody2D _cachedRigidBody2D;

    /// <summary>
    /// Fetched on first use. Unity's == null is true for destroyed objects, so a stale cache is
    /// fetched again.
    /// </summary>
    public Transform cachedTransform
    {
        get
        {
            if (_cachedTransform == null)
            {
                _cachedTransform = transform;
            }
            return _cachedTransform;
        }
    }

    public GameObject cachedGameObject
    {
        get
        {
            if (_cachedGameObject == null)
            {
                _cachedGameObject = gameObject;
            }
            return _cachedGameObject;
        }
    }

    /// <summary>
    /// Without a Rigidbody2D this returns null and repeats GetComponent on every access.
    /// </summary>
    public Rigidbody2D cachedRigidBody2D
    {
        get
        {
            if (_cachedRigidBody2D == null)
            {
                _cachedRigidBody2D = GetComponent<Rigidbody2D>();
            }
            return _cachedRigidBody2D;
        }
    }

    // Invoke("DestroyObject", t)
    public void DestroyObject()
    {
        Destroy(cachedGameObject);
    }

    // Invoke("DestroyNetworkObject", t): the network object goes on every peer.
    public void DestroyNetworkObject()
    {
        uLink.Network.Destroy(cachedGameObject);
    }
}
