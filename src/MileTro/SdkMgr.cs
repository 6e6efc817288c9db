using System.Collections;
using cn.sharesdk.unity3d;
using UnityEngine;

namespace MileTro
{
    /// <summary>
    /// The sign-in platforms (ShareSDK). The ShareSDK component lives on its own object, made on
    /// first use and kept across scenes; its results reach authHandler.
    /// </summary>
    public class SdkMgr
    {
        private static ShareSDK shareSDK;

        public static ShareSDK ShareSDK
        {
            get
            {
                if (null == shareSDK)
                {
                    GameObject go = new GameObject("ShareSDK");
                    Object.DontDestroyOnLoad(go);
                    shareSDK = go.AddComponent<ShareSDK>();
                }
                return shareSDK;
            }
        }

        /// <summary>
        /// The request id of the authorisation, or -1 when there is no SDK (then no result comes).
        /// </summary>
        public static int Authorize(PlatformType type)
        {
            ShareSDK sdk = ShareSDK;
            if (null == sdk)
            {
                return -1;
            }
            return sdk.Authorize(type);
        }

        public static Hashtable GetAuthInfo(PlatformType type)
        {
            ShareSDK sdk = ShareSDK;
            if (null == sdk)
            {
                return null;
            }
            return sdk.GetAuthInfo(type);
        }

        public static void CancelAuthorize(PlatformType type)
        {
            ShareSDK sdk = ShareSDK;
            if (null != sdk)
            {
                sdk.CancelAuthorize(type);
            }
        }
    }
}
