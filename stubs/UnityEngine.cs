// A plain stand-in for the Unity engine, which is not rebuilt here: only the members that the
// scripts, the example and the tests call, so that the scripts build and run outside the editor.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Sprite
    {
        public string name;
    }

    public class Component
    {
        public GameObject gameObject;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

        public T GetComponentInChildren<T>() where T : Component => gameObject.GetComponentInChildren<T>();
    }

    public class MonoBehaviour : Component { }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public bool enabled = true;
    }

    public class Transform
    {
        public readonly List<GameObject> children = new List<GameObject>();
        public GameObject gameObject;

        public void SetParent(Transform parent) => parent.children.Add(gameObject);
    }

    public class GameObject
    {
        private static readonly List<GameObject> scene = new List<GameObject>();
        private readonly List<Component> components = new List<Component>();

        public string name;
        public string tag;
        public readonly Transform transform = new Transform();

        public GameObject(string name)
        {
            this.name = name;
            transform.gameObject = this;
            scene.Add(this);
        }

        /// <summary>
        /// The newest object with the tag, or null.
        /// </summary>
        public static GameObject FindWithTag(string tag) => scene.LastOrDefault(o => o.tag == tag);

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        /// <summary>
        /// This object first, then its children, depth first.
        /// </summary>
        public T GetComponentInChildren<T>() where T : Component =>
            GetComponent<T>() ?? transform.children.Select(c => c.GetComponentInChildren<T>()).FirstOrDefault(c => c != null);

        /// <summary>
        /// Calls the method of that name, private ones too, on every script of this object and of its children.
        /// </summary>
        public void BroadcastMessage(string methodName)
        {
            foreach (var component in components)
            {
                component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
            }
            foreach (var child in transform.children)
            {
                child.BroadcastMessage(methodName);
            }
        }
    }
}
