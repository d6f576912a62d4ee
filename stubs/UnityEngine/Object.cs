// Stand-in for the Unity engine (Unity is not rebuilt): objects, components and the hierarchy,
// holding the values the scripts set. Engine.cs runs their messages.
using System.Collections;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static void Destroy(Object obj)
        {
            if (obj != null)
            {
                Engine.destroyQueue.Add(obj);
            }
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal bool activeSelf = true;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            Engine.roots.Add(this);
            AddComponent<Transform>();
        }

        public Transform transform
        {
            get { return (Transform)components[0]; }
        }

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
            Engine.Refresh(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            Engine.Refresh(this);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public bool CompareTag(string tag)
        {
            return this.tag == tag;
        }

        public static GameObject Find(string name)
        {
            // Unity also reads a name with '/' as a path through the hierarchy; this stub compares
            // the whole name only and takes the first match in Engine.Objects order.
            return Engine.Objects().FirstOrDefault(o => o.activeInHierarchy && o.name == name);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return Engine.Objects().FirstOrDefault(o => o.activeInHierarchy && o.tag == tag);
        }
    }

    public class Component : Object
    {
        internal bool awoken, started, live;

        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public bool CompareTag(string tag)
        {
            return gameObject.CompareTag(tag);
        }
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;

        public bool enabled
        {
            get { return isEnabled; }
            set { isEnabled = value; Engine.Wake(this); }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>
        /// Unity's StartCoroutine returns a Coroutine handle; this stub returns nothing.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            Engine.StartCoroutine(this, routine);
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    /// <summary>
    /// Positions are world positions; a child keeps its offset from its parent when the parent
    /// moves (rotation is not carried down).
    /// </summary>
    public class Transform : Component
    {
        Transform parentTransform;
        Vector3 localPosition;
        readonly List<Transform> children = new List<Transform>();

        public Quaternion rotation;

        public Vector3 position
        {
            get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
            set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
        }

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                Vector3 world = position;
                if (parentTransform == null) Engine.roots.Remove(gameObject); else parentTransform.children.Remove(this);
                parentTransform = value;
                if (value == null) Engine.roots.Add(gameObject); else value.children.Add(this);
                position = world;
                Engine.Refresh(gameObject);
            }
        }

        public int childCount
        {
            get { return children.Count; }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        /// <summary>
        /// Unity turns the rotation about its local axes by composing quaternions; this stub adds
        /// each angle to the stored Euler angle and wraps it, so a turn of 3 on z from 358 gives 1.
        /// </summary>
        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            Vector3 e = rotation.eulerAngles;
            rotation = Quaternion.Euler(e.x + xAngle, e.y + yAngle, e.z + zAngle);
        }

        public void LookAt(Transform target)
        {
            Vector3 d = target.position - position;
            if (d.x == 0 && d.y == 0 && d.z == 0)
            {
                return;
            }
            double rad = 180 / Math.PI;
            rotation = Quaternion.Euler((float)(-Math.Atan2(d.y, Math.Sqrt(d.x * d.x + d.z * d.z)) * rad), (float)(Math.Atan2(d.x, d.z) * rad), 0);
        }
    }
}
