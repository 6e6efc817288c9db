// Stand-in for the Unity engine (UnityEngine.AndroidJavaObject, AndroidJavaClass): the bridge to Java on Android; there is no Java VM here, so every call and field read gives the type's default.
using System;

namespace UnityEngine {
    public class AndroidJavaObject : IDisposable {
        internal AndroidJavaObject() {
        }

        public T CallStatic<T>(string methodName, params object[] args) {
            return default(T);
        }

        public T GetStatic<T>(string fieldName) {
            return default(T);
        }

        public void Dispose() {
        }
    }

    public class AndroidJavaClass : AndroidJavaObject {
        public AndroidJavaClass(string className) {
        }
    }
}
