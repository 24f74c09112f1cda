// Stand-in for Unity's built-in components: Camera, Rigidbody2D, colliders, renderers, Screen.
namespace UnityEngine
{
    public enum TransparencySortMode
    {
        Default = 0,
        Perspective = 1,
        Orthographic = 2
    }

    public enum ForceMode2D
    {
        Force = 0,
        Impulse = 1
    }

    public static class Screen
    {
        public static int width { get; set; } = 1280;
        public static int height { get; set; } = 720;

    }

    // Screen point = world offset from the camera (one pixel per unit) + screen centre.
    public class Camera : Behaviour
    {
        public TransparencySortMode transparencySortMode { get; set; }
        public bool orthographic { get; set; } = true;
        public float orthographicSize { get; set; } = 5f;
        public float fieldOfView { get; set; } = 60f;
        public float depth { get; set; }

        public static Camera main
        {
            get
            {
                var all = FindObjectsOfType<Camera>();
                foreach (var c in all)
                    if (c.enabled && c.CompareTag("MainCamera"))
                        return c;
                // With no enabled camera tagged MainCamera the first enabled camera is returned;
                // Unity returns null then.
                foreach (var c in all)
                    if (c.enabled)
                        return c;
                return null;
            }
        }

        /// <summary>
        /// Camera at (0,0) on the 1280×720 screen: world (10,5) gives (650,365). Size, field of
        /// view and projection are ignored, unlike Unity.
        /// </summary>
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            var d = position - transform.position;
            return new Vector3(d.x + Screen.width / 2f, d.y + Screen.height / 2f, d.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            var p = transform.position;
            return new Vector3(position.x - Screen.width / 2f + p.x, position.y - Screen.height / 2f + p.y, position.z + p.z);
        }
    }

    // No physics engine: velocity moves the transform each frame.
    public class Rigidbody2D : Component
    {
        public Vector2 velocity { get; set; }
        public float angularVelocity { get; set; }
        public float gravityScale { get; set; } = 1f;
        public bool isKinematic { get; set; }
        public float mass { get; set; } = 1f;
        public bool simulated { get; set; } = true;

        public Vector2 position
        {
            get { return transform.position; }
            set { transform.position = new Vector3(value.x, value.y, transform.position.z); }
        }

        public void AddForce(Vector2 force)
        {
            AddForce(force, ForceMode2D.Force);
        }

        public void AddForce(Vector2 force, ForceMode2D mode)
        {
            velocity += force / (mass <= 0 ? 1f : mass) * (mode == ForceMode2D.Impulse ? 1f : Time.fixedDeltaTime);
        }

        internal override void EngineStep(float dt)
        {
            // gravityScale is never applied and nothing collides; in Unity a dynamic body falls
            // under gravity and collides.
            if (simulated)
                transform.position += (Vector3)(velocity * dt);
        }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }
    }

    public class BoxCollider : Collider
    {
        public Vector3 size { get; set; } = Vector3.one;
        public Vector3 center { get; set; }
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger { get; set; }
        public Vector2 offset { get; set; }

        public Rigidbody2D attachedRigidbody
        {
            get { return GetComponentInParent<Rigidbody2D>(); }
        }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = Vector2.one;
    }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
        public string sortingLayerName { get; set; } = "Default";
        public int sortingOrder { get; set; }
    }

    public class ParticleSystem : Component
    {
    }
}
