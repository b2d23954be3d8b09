// Stand-in for the Unity engine, which can't be had here: only the members that src/ calls, and what a
// host needs to run the scripts (the live objects of the loaded scene, components, SendMessage, the level).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        /// <summary>
        /// Destroying a component does nothing here, while Unity removes that component. Removal
        /// here is also immediate, while Unity defers it to the end of the frame.
        /// </summary>
        public static void Destroy (Object obj) {
            GameObject.scene.Remove(obj as GameObject);
        }
        // Copies the original's object with copies of its components and puts the copy into the scene.
        public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
            GameObject source = original as GameObject ?? ((Component)original).gameObject;
            GameObject copy = (GameObject)source.MemberwiseClone();
            copy.name = source.name + "(Clone)";
            copy.components = new List<Component>();
            foreach (Component component in source.components) {
                Component clone = (Component)component.MemberwiseClone();
                clone.gameObject = copy;
                copy.components.Add(clone);
            }
            copy.transform = copy.GetComponent<Transform>();
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            GameObject.scene.Add(copy);
            if (original is GameObject) return copy;
            return copy.components[source.components.IndexOf((Component)original)];
        }
    }

    public class GameObject : Object
    {
        public static List<GameObject> scene = new List<GameObject>();
        public bool activeSelf = true;
        public List<Component> components = new List<Component>();
        public Transform transform;
        public GameObject (string name) {
            this.name = name;
            transform = AddComponent<Transform>();
        }
        public void SetActive (bool value) {
            activeSelf = value;
        }
        public T AddComponent<T> () where T : Component, new() {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }
        public T GetComponent<T> () where T : Component {
            foreach (Component component in components) {
                if (component is T) return (T)component;
            }
            return null;
        }
        // Calls the method of that name, without arguments, on each component that has one.
        public void SendMessage (string methodName) {
            // GetMethod finds only public methods, and nothing is reported when no component has
            // one. Unity also calls private methods and by default logs an error when no receiver
            // exists.
            foreach (Component component in components.ToArray()) {
                System.Reflection.MethodInfo method = component.GetType().GetMethod(methodName, Type.EmptyTypes);
                if (method != null) method.Invoke(component, null);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Renderer renderer {
            get { return gameObject.GetComponent<Renderer>(); }
        }
        public GUIText guiText {
            get { return gameObject.GetComponent<GUIText>(); }
        }
    }

    public class MonoBehaviour : Component
    {
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;
    }

    public class Renderer : Component
    {
        public Material material;
    }

    public class GUIText : Component
    {
        public string text;
    }

    public class Material : Object
    {
        public Material (string name) {
            this.name = name;
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;
        public Vector3 (float x, float y, float z) {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public struct Quaternion
    {
        public Vector3 eulerAngles;
        public static Quaternion Euler (float x, float y, float z) {
            Quaternion rotation = new Quaternion();
            rotation.eulerAngles = new Vector3(x, y, z);
            return rotation;
        }
    }

    public static class Time
    {
        public static float deltaTime;
    }

    public static class Random
    {
        static System.Random random = new System.Random();
        public static int Range (int min, int max) {
            return random.Next(min, max);
        }
    }

    public static class Application
    {
        public static int loadedLevel;
        public static void LoadLevel (int index) {
            loadedLevel = index;
        }
    }
}
