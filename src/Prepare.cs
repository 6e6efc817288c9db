/*
 * Bootstraps the game: Start initialises resources, constants, channel config, screen adaptation
 * and language, then loads the Startup scene asynchronously and destroys its own UI group once
 * Startup reports it has started.
 */
using MileTro;
using Ixvera.Common;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Prepare : MonoBehaviour {

    public static Prepare Instance = null;

    [SerializeField]
    GameObject uiGroup = null;

    [SerializeField]
    PrepareDlg showUI = null;

    [SerializeField]
    PrepareTipDlg confirmUI = null;

    private void Awake() {
        Instance = this;
    }

    void Start() {

        ResourceMgr.Instance.InitApk();
        GlobalConst.LoadConstDb();
        Channel.Instance.InitChannelCfg();
        ScreenAdapter.Init();

        LanguageMgr.Instance = new LanguageMgr();
        LanguageMgr.Instance.Init();

        StartCoroutine(_LoadStartupScene());
    }

    IEnumerator _LoadStartupScene() {
        AsyncOperation ao = SceneManager.LoadSceneAsync("Startup");

        // Scene load completion alone is not enough; the loop also waits for Startup to set its
        // Instance and IsStart, keeping the prepare UI until then.
        while (!ao.isDone || null == Startup.Instance || !Startup.Instance.IsStart) {
            yield return null;
        }

        if (null != uiGroup) {
            UnityEngine.Object.Destroy(uiGroup.gameObject);
        }

    }

    /// <summary>
    /// Shows the progress UI before setting text; all three helpers skip silently when showUI is
    /// unassigned.
    /// </summary>
    void ShowProgressDesc(string desc) {
        ShowProgress(true);
        if (null != showUI) {
            showUI.SetDesc(desc);
        }
    }

    void ShowProgressAmount(float progress) {
        if (null != showUI) {
            showUI.SetProgress(progress);
        }
    }

    void ShowProgress(bool active) {
        if (null != showUI) {
            showUI.SetProgressUI(active);
        }
    }
}
