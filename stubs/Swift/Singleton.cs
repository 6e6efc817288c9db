// Stand-in for the Swift framework (Swift.Singleton<T>): one shared instance of T, made on first use.
using System;
using UnityEngine;

namespace Swift
{
    /// <summary>
    /// Instance is made on first use: a component T is added to a GameObject of its own that is kept
    /// across scenes; any other T comes from its parameterless constructor. A destroyed component is
    /// made anew.
    /// </summary>
    public static class Singleton<T> where T : class
    {
        static T instance;

        public static T Instance
        {
            get
            {
                if (instance == null || instance.Equals(null))
                {
                    if (typeof(Component).IsAssignableFrom(typeof(T)))
                    {
                        GameObject go = new GameObject(typeof(T).Name);
                        UnityEngine.Object.DontDestroyOnLoad(go);
                        instance = go.AddComponent(typeof(T)) as T;
                    }
                    else
                    {
                        instance = (T)Activator.CreateInstance(typeof(T), true);
                    }
                }
                return instance;
            }
        }
    }
}
