// Plain stand-in for the game engine (Unity): objects hold components, adding a component runs its
// Awake as the engine does, an Animator keeps bool parameters, and the attributes src/ uses.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject
    {
        readonly List<Component> components = new List<Component>();

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            type.GetMethod("Awake", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
            return component;
        }

        public T GetComponent<T>() => (T)(object)components.Find(c => c is T);
    }

    public class Component
    {
        public GameObject gameObject;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
    }

    public class Animator : Component
    {
        readonly Dictionary<int, bool> bools = new Dictionary<int, bool>();

        /// <summary>
        /// Uses string.GetHashCode, which .NET randomizes per process, so ids agree only within one
        /// run; Unity's hash is fixed across runs.
        /// </summary>
        public static int StringToHash(string name) => name.GetHashCode();

        public bool GetBool(int id) => bools.TryGetValue(id, out var value) && value;

        /// <summary>
        /// Keeps any id, where Unity warns and sets nothing for a parameter its controller lacks.
        /// </summary>
        public void SetBool(int id, bool value) => bools[id] = value;
    }

    public class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName) { }
    }

    public class RequireComponent : Attribute
    {
        public RequireComponent(Type requiredComponent) { }
    }

    public enum RuntimeInitializeLoadType { BeforeSceneLoad }

    [AttributeUsage(AttributeTargets.Method)]
    public class RuntimeInitializeOnLoadMethodAttribute : Attribute
    {
        public RuntimeInitializeOnLoadMethodAttribute(RuntimeInitializeLoadType loadType) { }
    }
}

namespace UnityEngine.Scripting
{
    public class PreserveAttribute : Attribute
    {
    }
}
