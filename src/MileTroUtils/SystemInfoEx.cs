/*
 * Reads device details through static methods of an Android Java class. The Android property
 * creates that class on first use and caches it in android for later calls. GetFreeSpace instead
 * binds to a native function linked into the app through __Internal. GetExternalPersistencePath
 * calls no Java and just returns Unity's persistentDataPath.
 */
using System.Runtime.InteropServices;
using UnityEngine;

namespace MileTroUtils
{
    public static class SystemInfoEx
    {
        private static AndroidJavaObject android;
        
        private static AndroidJavaObject Android
        {
            get
            {
                if (android == null)
                {
                    android = new AndroidJavaClass("com.jaldelio.system_info.SystemInfo");
                }

                return android;
            }
        }
       
        [DllImport("__Internal")]
        public static extern int GetFreeSpace();

        public static string GetCpuType()
        {
            return Android.CallStatic<string>("GetCpuInfo");
        }

        public static int GetExternalFreeSpace()
        {
            return Android.CallStatic<int>("GetFreeSpace");
            
        }

        public static string GetDeviceName()
        {
            return Android.CallStatic<string>("GetDeviceName");
        }

        public static string GetDeviceModel()
        {
            return Android.CallStatic<string>("GetDeviceModel");
        }

        public static string GetExternalPersistencePath()
        {            
            return Application.persistentDataPath;
        }

    }
}
