// Stand-in for the Unity engine (Unity is not rebuilt): the built-in components the scripts use.
// They hold what the scripts set; sound is written to the log.
namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public void Play()
        {
            Debug.Log("sound: " + gameObject.name);
        }
    }

    public class Material : Object
    {
        public Color color = Color.white;
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
    }

    public class Collider : Component
    {
    }

    public class BoxCollider : Collider
    {
    }

    public class Collision
    {
        public Collision(GameObject other)
        {
            gameObject = other;
        }

        public GameObject gameObject { get; }
    }

    public class Animator : Behaviour
    {
        readonly SortedDictionary<string, bool> bools = new SortedDictionary<string, bool>();

        public void SetBool(string name, bool value)
        {
            bools[name] = value;
        }

        public override string ToString()
        {
            return string.Join(" ", bools.Select(b => b.Key + "=" + b.Value));
        }
    }

    public class Animation : Behaviour
    {
        public string clip { get; private set; }

        public void Play(string animation)
        {
            clip = animation;
        }
    }
}
