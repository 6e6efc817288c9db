
namespace MileTro
{
    /// <summary>
    /// One entry of AllRes/AllRes.json, keyed by resource key: the asset to load, its main asset
    /// name and bundle type (see AutoUnloadableAssetBundle), and the keys it depends on, loaded first.
    /// </summary>
    public class AssetBundleInfo
    {
        public string assetBundleName;

        public string main;

        public int abType;

        public string[] depends;
    }
}
