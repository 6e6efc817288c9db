// Stand-in for the Swift framework (Swift.Singleton<T>): one shared instance of T, made on first use.
using System;

namespace Swift
{
    /// <summary>
    /// Instance is made on first use: by Singleton.Creator when the host has set it (the engine side
    /// sets it so that a MonoBehaviour T is added to a GameObject), else by T's parameterless
    /// constructor. An instance that reports itself equal to null (a destroyed engine object) is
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
                    Func<Type, object> creator = Singleton.Creator;
                    instance = creator != null ? (T)creator(typeof(T)) : (T)Activator.CreateInstance(typeof(T), true);
                }
                return instance;
            }
        }
    }

    /// <summary>The creation hook Singleton&lt;T&gt; calls: type in, new instance out.</summary>
    public static class Singleton
    {
        public static Func<Type, object> Creator;
    }
}
