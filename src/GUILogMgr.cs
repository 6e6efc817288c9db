/*
 * Forwards log text to the on-screen log window, and drops it while no window exists.
 */
using UnityEngine;

public class GUILogMgr
{
    public void Log(string txt)
    {
        if (null != GUILogWnd.Instance)
        {
            GUILogWnd.Instance.Log(txt);
        }
    }

    public static GUILogMgr Instance = new GUILogMgr();
}
