// A plain stand-in for the Unity engine: objects, components and transforms, with only the
// members that src/ calls. Members marked "host's side" are for the program that plays the engine.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public string tag
        {
            get { return gameObject.tag; }
        }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public static void print(object message)
        {
            Console.WriteLine(message);
        }

        // Host's side: calls the named method, as Unity sends its messages, if this script has one.
        public virtual void Call(string method, params object[] args)
        {
            MethodInfo info = GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            if (info != null)
            {
                info.Invoke(this, BindingFlags.DoNotWrapExceptions, null, info.GetParameters().Length == 0 ? null : args, null);
            }
        }
    }

    public class GameObject : Object
    {
        // Host's side: the objects of the loaded scene; clearing it unloads the scene.
        public static List<GameObject> loaded = new List<GameObject>();
        public List<Component> components = new List<Component>();
        public Transform transform;
        public string tag = "Untagged";

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            loaded.Add(this);
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public static GameObject Find(string name)
        {
            return loaded.FirstOrDefault(found => found.name == name);
        }

        // Like Unity's serializer, starts the component's public GUIStyle fields as new instances.
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            foreach (FieldInfo field in typeof(T).GetFields())
            {
                if (field.FieldType == typeof(GUIStyle) && field.GetValue(component) == null)
                {
                    field.SetValue(component, new GUIStyle());
                }
            }

            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public void BroadcastMessage(string methodName, SendMessageOptions options)
        {
            foreach (GameObject found in loaded.ToArray())
            {
                for (Transform step = found.transform; step != null; step = step.parent)
                {
                    if (step == transform)
                    {
                        foreach (MonoBehaviour script in found.components.OfType<MonoBehaviour>().ToArray())
                        {
                            script.Call(methodName);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Keeps the world position and rotation only: moving a parent does not move its children.
    /// </summary>
    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Transform parent;

        public Vector3 forward
        {
            get { return rotation * new Vector3(0, 0, 1); }
        }

        public Vector3 up
        {
            get { return rotation * new Vector3(0, 1, 0); }
        }

        public void Rotate(Vector3 eulers)
        {
            rotation = rotation * Quaternion.Euler(eulers);
        }

        public void Translate(Vector3 translation)
        {
            position = position + rotation * translation;
        }

        public Transform FindChild(string name)
        {
            GameObject child = GameObject.loaded.FirstOrDefault(found => found.transform.parent == this && found.name == name);
            return child == null ? null : child.transform;
        }
    }
}
