// A plain stand-in for the Unity engine, which can't be had here: only the members that the scripts,
// the example and the tests call, doing the real work.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject
    {
        internal readonly List<Component> components = new();

        public GameObject()
        {
            this.AddComponent<Transform>();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            this.components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return this.components.OfType<T>().FirstOrDefault();
        }

        public void SendMessage(string methodName)
        {
            foreach (Component component in this.components)
            {
                // Only non-public instance methods are found here, so a public Start or Update is
                // skipped, unlike Unity.
                component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(component, null);
            }
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform { get { return this.GetComponent<Transform>(); } }

        public T GetComponent<T>() where T : Component
        {
            return this.gameObject.GetComponent<T>();
        }

        /// <summary>
        /// includeInactive is ignored here; in Unity it decides whether inactive children are
        /// searched.
        /// </summary>
        public T[] GetComponentsInChildren<T>(bool includeInactive) where T : Component
        {
            List<T> found = this.gameObject.components.OfType<T>().ToList();
            foreach (Transform child in this.transform.children)
            {
                found.AddRange(child.GetComponentsInChildren<T>(includeInactive));
            }
            return found.ToArray();
        }
    }

    public class MonoBehaviour : Component
    {
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new();
        public Vector3 localEulerAngles;

        /// <summary>
        /// Unlike Unity, the old parent keeps this child in its list.
        /// </summary>
        public void SetParent(Transform parent)
        {
            parent.children.Add(this);
        }
    }

    public class ParticleSystem : Component
    {
    }

    public class Renderer : Component
    {
        public int sortingOrder;
    }

    public class Material
    {
        private readonly Dictionary<string, Vector2> scales = new();
        private readonly Dictionary<string, Vector2> offsets = new();

        public void SetTextureScale(string name, Vector2 value)
        {
            this.scales[name] = value;
        }

        public Vector2 GetTextureScale(string name)
        {
            return this.scales[name];
        }

        public void SetTextureOffset(string name, Vector2 value)
        {
            this.offsets[name] = value;
        }

        public Vector2 GetTextureOffset(string name)
        {
            return this.offsets[name];
        }
    }

    public struct Vector2
    {
        public static readonly Vector2 one = new Vector2(1f, 1f);
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }
    }

    public static class Time
    {
        /// <summary>
        /// Settable here, unlike Unity, where scripts can only read it.
        /// </summary>
        public static float deltaTime;
    }
}
