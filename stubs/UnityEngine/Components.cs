// A plain stand-in for the Unity engine, not the engine itself: the engine's own components, which
// keep their state and nothing more. Sound is never heard, so a played clip plays until stopped.
using System.Linq;

namespace UnityEngine
{
    public class Camera : Component
    {
        // The camera on the active object tagged "MainCamera".
        public static Camera main => GameObject.FindGameObjectsWithTag("MainCamera").Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);
    }

    public class AudioSource : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
    }

    public class TextMesh : Component
    {
        public string text;
        public Font font = new Font();
    }

    // A blank placeholder font.
    public class Font : Object
    {
        public Material material = new Material();
    }

    public class Material : Object
    {
        public Color color = Color.white;
    }

    public class Texture2D : Object { }

    // What the player touched: handed in by the host, who decides when two objects meet.
    public class Collision
    {
        public Collision(GameObject other) => gameObject = other;
        public GameObject gameObject { get; }
    }
}
