/*
 * Shows logged lines in an on-screen text area with a Clear button that empties it; Awake
 * publishes the component as the static Instance.
 */
using UnityEngine;

public class GUILogWnd : MonoBehaviour
{
    public static GUILogWnd Instance = null;

    Rect clearBtnRc = new Rect(0, 0, 200, 60);
    Rect txtRc = new Rect(0, 80, 600, 1000);
    string txt = string.Empty;

    void Awake()
    {
        Instance = this;
    }

    public void Log(string txt)
    {
        // Each call adds exactly one line.
        this.txt += txt;
        this.txt += "\n";
    }

    void OnGUI()
    {
        if (GUI.Button(clearBtnRc, "Clear"))
        {
            txt = string.Empty;
        }

        GUI.TextArea(txtRc, txt);
    }
}
