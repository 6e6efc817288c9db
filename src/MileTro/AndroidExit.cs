/*
 * Quits the app when Escape, which Unity also reports for the Android back key, is pressed twice
 * within about a second. After the first press it shows a localized confirmation tip. Each press
 * starts a coroutine that clears the count and the tip one second later, and OnGUI draws the tip
 * while it is non-empty.
 */
using System.Collections;
using UnityEngine;

namespace MileTro
{
    public class AndroidExit : MonoBehaviour
    {
        private int escapeTimes = 0;
        private string exitTip = string.Empty;

        void Update()
        {
            // GetKeyDown is true only on the frame the key goes down, so holding the key counts once.
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                this.exitTip = LanguageMgr.Instance.GetValue("ExitCfm");
                this.escapeTimes++;
                // Each press starts its own reset coroutine, so a second press within one second
                // makes escapeTimes 2 and quits. After a single press the count goes back to 0.
                StartCoroutine("resetTimes");
                if (escapeTimes > 1)
                {
                    Application.Quit();
                }
            }
        }

        private void OnGUI()
        {
            if (string.Empty != this.exitTip)
            {
                GUIStyle fontStyle = new GUIStyle("center");
                fontStyle.alignment = TextAnchor.MiddleCenter;
                fontStyle.fontSize = 40;
                fontStyle.normal.textColor = Color.white;
                GUI.Label(new Rect(Screen.width / 2 - 300, Screen.height - 200, 600, 50), this.exitTip, fontStyle);
            }
        }

        IEnumerator resetTimes()
        {
            yield return new WaitForSeconds(1);
            this.escapeTimes = 0;
            this.exitTip = string.Empty;
        }
    }
}
