using UnityEngine;

// One instance per type: the one in the scene, else a new game object carrying T.
public class SparkSingleton<T> : MonoBehaviour where T : MonoBehaviour
{
    private static T instance;

    public static T Instance
    {
        get
        {
            // Unity's == also treats a destroyed instance as missing, so a replacement is looked
            // up or created.
            if (instance == null)
            {
                instance = FindObjectOfType<T>();
                if (instance == null)
                {
                    instance = new GameObject(typeof(T).Name).AddComponent<T>();
                }
            }
            return instance;
        }
    }
}
