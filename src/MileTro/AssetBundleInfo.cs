
namespace MileTro
{
    /// <summary>
    /// One entry of AllRes/AllRes.json, keyed by resource key: the asset to load and the keys it
    /// depends on, loaded first.
    /// </summary>
    public class AssetBundleInfo
    {
        public string assetBundleName;

        public string[] depends;
    }
}
