// Stand-in for the Unity engine (UnityEngine.AssetBundle, AssetBundleRequest, AssetBundleCreateRequest): the game ships no asset bundles here, so loading one fails as Unity does for a file that is not a bundle: null, with the error logged.
using System;

namespace UnityEngine {
    public class AssetBundle : Object {
        private AssetBundle() {
        }

        public static AssetBundle LoadFromFile(string path) {
            Debug.LogError(NotABundleFile(path));
            return null;
        }

        public static AssetBundleCreateRequest LoadFromFileAsync(string path) {
            Debug.LogError(NotABundleFile(path));
            return new AssetBundleCreateRequest();
        }

        public static AssetBundle LoadFromMemory(byte[] binary) {
            Debug.LogError("Unable to read header from archive file: memory");
            return null;
        }

        private static string NotABundleFile(string path) {
            if (!System.IO.File.Exists(path)) {
                return "Unable to open archive file: " + path;
            }
            return "Unable to read header from archive file: " + path;
        }

        // A bundle holds no assets here (none is ever loaded).
        public Object LoadAsset(string name, Type type) {
            return null;
        }

        public AssetBundleRequest LoadAssetAsync(string name, Type type) {
            return new AssetBundleRequest();
        }

        public Object[] LoadAllAssets() {
            return new Object[0];
        }

        public void Unload(bool unloadAllLoadedObjects) {
            DestroyImmediate(this);
        }
    }

    // Loading an asset from a bundle; done on the next frame.
    public class AssetBundleRequest : AsyncOperation {
    }

    // Loading a bundle in the background; done on the next frame with no bundle (assetBundle is null).
    public class AssetBundleCreateRequest : AsyncOperation {
        public AssetBundle assetBundle {
            get { return null; }
        }
    }
}
