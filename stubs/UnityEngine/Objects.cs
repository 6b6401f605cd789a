// Stand-in for the engine: the scene's objects and their components, as the scripts use them.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        // Copies the prefab into the scene: its name with "(Clone)", its scale and a material of its own.
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var prefab = (GameObject)original;
            var copy = new GameObject(prefab.name + "(Clone)");
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            copy.transform.localScale = prefab.transform.localScale;
            if (prefab.renderer != null)
                copy.AddComponent<Renderer>().material = new Material { color = prefab.renderer.material.color };
            return copy;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Engine.scene.Add(this);
        }

        public static GameObject Find(string name) => Engine.scene.Find(o => o.name == name);

        // Awake runs when the component is added, as the engine does.
        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            if (component is MonoBehaviour behaviour)
                Engine.Invoke(behaviour, "Awake", null);
            return component;
        }

        public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);
        public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
        public Transform transform => GetComponent<Transform>();
        public Renderer renderer => GetComponent<Renderer>();
        public GUIText guiText => GetComponent<GUIText>();
        public GUITexture guiTexture => GetComponent<GUITexture>();
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public GUITexture guiTexture => gameObject.guiTexture;

        // Finds the method by name on every script of the object, private ones too.
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            foreach (var behaviour in gameObject.components.OfType<MonoBehaviour>().ToArray())
                Engine.Invoke(behaviour, methodName, value);
        }
    }

    public enum SendMessageOptions { DontRequireReceiver }

    public class Transform : Component
    {
        public Vector3 position, localScale = new Vector3(1, 1, 1);
        public Quaternion rotation;
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        public static void print(object message) => Debug.Log(message);
    }

    public class Material { public Color color; }
    public class Renderer : Component { public Material material; }
    public class Collider : Component { }
    public class Texture2D : Object { }
    public class GUISkin : Object { }

    public class GUIText : Behaviour
    {
        public string text = "";
        public Vector2 pixelOffset;
    }

    public class GUITexture : Behaviour
    {
        public Rect pixelInset;
    }

    public class Camera : Behaviour
    {
        /// <summary>
        /// Unity returns the first enabled camera tagged MainCamera. This stub takes the first
        /// object with any Camera component, ignoring tags and enabled.
        /// </summary>
        public static Camera main => Engine.scene.Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);

        /// <summary>
        /// Unity projects the point through the camera. This stub puts the ray's origin at the
        /// screen point itself, with a fixed forward direction.
        /// </summary>
        public Ray ScreenPointToRay(Vector3 position) => new Ray { origin = position, direction = new Vector3(0, 0, 1) };
    }
}
