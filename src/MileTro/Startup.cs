using System;
using System.Collections;
using MileTroUtils;
using UnityEngine;

namespace MileTro
{
    /// <summary>
    /// The script of the Startup scene. It finishes what Prepare began: logging, the resource
    /// index, the network host and the stages, then begins the Init stage. It is also the
    /// coroutine host of the plain managers and fires OnFrame once a frame.
    /// </summary>
    public class Startup : MonoBehaviour
    {
        public static Startup Instance { get; set; }

        /// <summary>
        /// Raised from Update once a frame; managers that are not MonoBehaviours add themselves
        /// here, as ResourceLoadMgr does.
        /// </summary>
        public static Action OnFrame;

        /// <summary>
        /// True once Start has begun the Init stage. Prepare keeps its loading screen up until
        /// then.
        /// </summary>
        public bool IsStart { get; private set; }

        void Awake()
        {
            Instance = this;
            // The pause and quit flags come from the engine's messages to a script of this scene.
            if (null == GetComponent<Game>())
            {
                gameObject.AddComponent<Game>();
            }
        }

        void Start()
        {
            LogStartUp.SetupLogSystem();
            BugsnagHelper.SetupBugsnag();

            // The resource index must be read before any request, and the loaders are driven from
            // OnFrame after that.
            ResourceMgr.Instance.LoadResourceCfgs();
            ResourceMgr.Instance.ResourcePrepareOK();

            // Made now so that its Update polls the connections from the first login on.
            NetworkBehaviour network = NetworkBehaviour.Instance;

            StageMgr.Instance.Init();
            StageMgr.Instance.BeginStage(StageType.Init);

            IsStart = true;
        }

        void Update()
        {
            if (null != OnFrame)
            {
                OnFrame();
            }
        }

        void OnDestroy()
        {
            if (Instance == this)
            {
                Instance = null;
            }
        }

        /// <summary>
        /// Calls onHandle once delay seconds of real time have passed, whatever Time.timeScale is.
        /// </summary>
        public void SimulateDelay(float delay, Action onHandle)
        {
            StartCoroutine(_SimulateDelay(delay, onHandle));
        }

        IEnumerator _SimulateDelay(float delay, Action onHandle)
        {
            yield return new WaitForSecondsRealtime(delay);
            if (null != onHandle)
            {
                onHandle();
            }
        }
    }
}
