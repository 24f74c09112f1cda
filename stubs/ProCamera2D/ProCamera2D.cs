// Stand-in for ProCamera2D's camera component (the scene's one camera rig).
using UnityEngine;

namespace Com.LuisPedroFonseca.ProCamera2D
{
    public class ProCamera2D : MonoBehaviour
    {
        static ProCamera2D _instance;

        /// <summary>The scene's ProCamera2D; one is created on a new object when the scene has none.</summary>
        public static ProCamera2D Instance
        {
            get
            {
                if (_instance == null) _instance = FindObjectOfType<ProCamera2D>();
                // ProCamera2D itself throws when the scene has none.
                if (_instance == null) _instance = new GameObject("ProCamera2D").AddComponent<ProCamera2D>();
                return _instance;
            }
        }
    }
}
