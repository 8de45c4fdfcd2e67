// Stand-in for Unity: what the plug-in and demo call, with its Java bridge and UnitySendMessage.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using UnityEngine;

namespace UnityEngine
{
    public class MonoBehaviour
    {
        /// <summary>
        /// Does nothing in this stub, whereas Unity keeps the given object alive when a new scene
        /// loads.
        /// </summary>
        public static void DontDestroyOnLoad(object target) { }
    }

    public class SerializeField : Attribute
    {
    }

    public class GameObject
    {
        internal static readonly List<GameObject> All = new();
        internal readonly List<MonoBehaviour> Components = new();
        public string name;

        public GameObject(string name)
        {
            this.name = name;
            All.Add(this);
        }

        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            var component = new T();
            Components.Add(component);
            return component;
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Time
    {
        public static float time => (float)(DateTime.Now - Process.GetCurrentProcess().StartTime).TotalSeconds;
    }

    public class AndroidJavaObject
    {
        private readonly Type _class;

        /// <summary>
        /// Looks up a .NET type by this name, where Unity would create an instance of a Java class.
        /// </summary>
        public AndroidJavaObject(string className) => _class = Type.GetType(className, true);

        public T GetStatic<T>(string fieldName) => (T)_class.GetField(fieldName).GetValue(null);

        public void CallStatic(string methodName, params object[] args) => _class.GetMethod(methodName).Invoke(null, args);
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }
    }
}

namespace UnityEngine.UI
{
    public class Text
    {
        public string text;
    }
}

namespace com.unity3d.player
{
    public static class UnityPlayer
    {
        public static readonly AndroidJavaObject currentActivity = new AndroidJavaObject("com.unity3d.player.UnityPlayer");

        public static void UnitySendMessage(string gameObjectName, string methodName, string message) =>
            GameObject.All.Find(gameObject => gameObject.name == gameObjectName)?.Components
                .ForEach(component => component.GetType().GetMethod(methodName)?.Invoke(component, new object[] { message }));
    }
}
