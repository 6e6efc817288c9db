// Stand-in for the Unity engine (UnityEngine.SceneManagement.SceneManager): scene switching; the host creates each scene's root objects through sceneLoader.
using System;

namespace UnityEngine.SceneManagement {
    public static class SceneManager {
        // Host hook (not Unity API): called with the scene's name when a scene is activated, after the
        // previous scene's objects (all but DontDestroyOnLoad ones) are gone; it creates the scene's root objects.
        public static Action<string> sceneLoader;

        // Progress 0.9 on the next frame, then on the frame after the old scene is unloaded, the new one
        // made by sceneLoader, and the operation is done.
        public static AsyncOperation LoadSceneAsync(string sceneName) {
            return new SceneLoadOperation(sceneName);
        }

        internal static void Activate(string sceneName) {
            foreach (GameObject go in new System.Collections.Generic.List<GameObject>(PlayerLoop.LiveGameObjects())) {
                if (go.m_Destroyed || go.transform.m_Parent != null || go.m_DontDestroyOnLoad) continue;
                go.DestroyNow();
            }
            Action<string> loader = sceneLoader;
            if (loader == null) {
                Debug.LogError("Scene '" + sceneName + "' couldn't be loaded: the host registered no SceneManager.sceneLoader.");
                return;
            }
            try {
                loader(sceneName);
            } catch (Exception e) {
                Debug.LogException(e);
            }
        }
    }

    internal sealed class SceneLoadOperation : AsyncOperation {
        readonly string m_SceneName;
        bool m_Loaded;

        internal SceneLoadOperation(string sceneName) {
            m_SceneName = sceneName;
        }

        internal override void Advance() {
            if (!m_Loaded) {
                m_Loaded = true;
                m_Progress = 0.9f;
                return;
            }
            SceneManager.Activate(m_SceneName);
            Complete();
        }
    }
}
