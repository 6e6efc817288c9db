/*
 * Holds up a coroutine while the device reports no network reachability: a confirm box is shown
 * and the coroutine yields each frame until the user answers. Choosing retry checks reachability
 * again; the other choice ends the coroutine even with no network.
 */
using System.Collections;
using MileTro;
using UnityEngine;

public class CheckNetworker 
{
    public IEnumerator Check()
    {
        while (true)
        {
            if (Application.internetReachability == NetworkReachability.NotReachable)
            {
                bool tryAgain = false;
                bool userOper = false;
                MessageBox.Confirm(LanguageMgr.Instance.GetValue("PrepareRes9"), () =>
                {
                    tryAgain = true;
                    userOper = true;
                }, () =>
                {
                    userOper = true;
                });

                while (!userOper)
                {
                    yield return null;
                }

                if (tryAgain)
                {
                    continue;
                }
            }
            break;
        }
        yield return null;
    }
}
