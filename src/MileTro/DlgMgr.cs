using System;
using System.Collections;
using System.Collections.Generic;
using Swift;
using UnityEngine;
using Object = UnityEngine.Object;

namespace MileTro
{
    /// <summary>
    /// Opens dialogs by name: the name is the resource key of the dialog's view and the name of
    /// its GameObject, so at most one dialog of a name exists. A dialog is put under the Normal or
    /// Top canvas; opening it again brings it to the front of the group asked for. Static dialogs
    /// are loaded once and only hidden when closed.
    /// </summary>
    public class DlgMgr
    {
        public static DlgMgr Instance = new DlgMgr();

        /// <summary>
        /// One dialog: its GameObject (null while an asynchronous open is still loading) and the
        /// request its view was loaded with, which is released when the dialog closes.
        /// </summary>
        public class DlgLoadRequest
        {
            public GameObject dlg;
            public LoadRequest request;

            internal DlgGroup group;
            // Run once an asynchronous open has put the dialog on screen.
            internal Action onOpened;
        }

        public Transform TopCanvas { get; set; }
        public Transform NormalCanvas { get; set; }

        private Dictionary<string, DlgLoadRequest> dlgs = new Dictionary<string, DlgLoadRequest>();
        private HashSet<string> staticDlgs = new HashSet<string>();

        /// <summary>
        /// Loads the dialog on first use and shows it at the front of the group's canvas. Returns
        /// null, with an error logged, when its view does not load; a name missing from the
        /// resource index (AllRes) throws, as the loaders do.
        /// </summary>
        public GameObject OpenDlg(string name, DlgGroup group = DlgGroup.Normal)
        {
            DlgLoadRequest dlgReq = GetDlgRequest(name);
            if (null != dlgReq && null != dlgReq.dlg)
            {
                Show(dlgReq, group);
                return dlgReq.dlg;
            }

            // An asynchronous open still loading is finished here at once: its request is
            // released first so that its own completion does not make a second copy.
            Action onOpened = null;
            if (null != dlgReq)
            {
                onOpened = dlgReq.onOpened;
                dlgs.Remove(name);
                if (null != dlgReq.request)
                {
                    dlgReq.request.Dispose();
                }
            }

            dlgReq = LoadDlg(name, group);
            if (null == dlgReq)
            {
                return null;
            }
            dlgs.Add(name, dlgReq);
            Show(dlgReq, group);
            if (null != onOpened)
            {
                onOpened();
            }
            return dlgReq.dlg;
        }

        /// <summary>
        /// Opens a dialog in the Normal group with its view loaded asynchronously, over the next
        /// frames; onComplete runs once it is on screen. An open dialog is only brought to the
        /// front.
        /// </summary>
        public DlgLoadRequest OpenDlgEx(string name, Action onComplete = null)
        {
            DlgLoadRequest dlgReq = GetDlgRequest(name);
            if (null != dlgReq)
            {
                if (null != dlgReq.dlg)
                {
                    Show(dlgReq, DlgGroup.Normal);
                    if (null != onComplete)
                    {
                        onComplete();
                    }
                }
                else
                {
                    dlgReq.onOpened += onComplete;
                }
                return dlgReq;
            }

            dlgReq = new DlgLoadRequest();
            dlgReq.group = DlgGroup.Normal;
            dlgReq.onOpened = onComplete;
            // Registered before the request starts: a view loaded before completes at once.
            dlgs.Add(name, dlgReq);
            try
            {
                ResourceMgr.Instance.CreateRequestAsyn(name,
                    (req) => { dlgReq.request = req; },
                    (req) => { OnDlgLoaded(name, dlgReq); });
            }
            catch
            {
                dlgs.Remove(name);
                throw;
            }
            return dlgReq;
        }

        void OnDlgLoaded(string name, DlgLoadRequest dlgReq)
        {
            // A dialog closed or opened another way while loading is left alone.
            DlgLoadRequest current;
            if (!dlgs.TryGetValue(name, out current) || current != dlgReq || null != dlgReq.dlg)
            {
                return;
            }

            dlgReq.dlg = CreateDlg(name, dlgReq.request.Load(), dlgReq.group);
            if (null == dlgReq.dlg)
            {
                dlgs.Remove(name);
                dlgReq.request.Dispose();
                return;
            }
            Show(dlgReq, dlgReq.group);

            Action onOpened = dlgReq.onOpened;
            dlgReq.onOpened = null;
            if (null != onOpened)
            {
                onOpened();
            }
        }

        /// <summary>
        /// Destroys the dialog and releases its view; a static dialog is only hidden. A dialog
        /// still loading is cancelled.
        /// </summary>
        public void CloseDlg(string name)
        {
            DlgLoadRequest dlgReq;
            if (!dlgs.TryGetValue(name, out dlgReq))
            {
                return;
            }

            if (staticDlgs.Contains(name))
            {
                if (null != dlgReq.dlg)
                {
                    Hide(dlgReq.dlg);
                }
                return;
            }

            dlgs.Remove(name);
            if (null != dlgReq.dlg)
            {
                Object.Destroy(dlgReq.dlg);
                dlgReq.dlg = null;
            }
            if (null != dlgReq.request)
            {
                dlgReq.request.Dispose();
            }
        }

        /// <summary>
        /// Closes the dialog, then once it is gone unloads the assets nothing uses any more, and
        /// runs onComplete when that is done.
        /// </summary>
        public void CloseDlgEx(string name, Action onComplete = null)
        {
            CloseDlg(name);
            Startup.Instance.StartCoroutine(UnloadAfterClose(onComplete));
        }

        IEnumerator UnloadAfterClose(Action onComplete)
        {
            // Destroy takes effect at the end of the frame.
            yield return null;
            yield return ResourceMgr.Instance.UnloadUnusedAssets();
            if (null != onComplete)
            {
                onComplete();
            }
        }

        /// <summary>
        /// Shows or hides an open dialog where it is, without closing it or changing its order,
        /// in its DlgScript's active style.
        /// </summary>
        public void EnableDlg(string name, bool active)
        {
            GameObject go = FindDlg(name);
            if (null == go)
            {
                return;
            }

            if (active)
            {
                Activate(go);
            }
            else
            {
                Hide(go);
            }
        }

        /// <summary>
        /// The dialog's GameObject, shown or hidden, or null when it is not open.
        /// </summary>
        public GameObject FindDlg(string name)
        {
            DlgLoadRequest dlgReq = GetDlgRequest(name);
            return null != dlgReq ? dlgReq.dlg : null;
        }

        public T FindDlg<T>(string name)
        {
            GameObject go = FindDlg(name);
            return null != go ? go.GetComponent<T>() : default(T);
        }

        /// <summary>
        /// Loads a dialog that is shown and hidden often, and keeps it hidden until it is opened;
        /// closing it later only hides it, and ClearGroup leaves it.
        /// </summary>
        public void LoadStaticDlg(string name)
        {
            DlgLoadRequest dlgReq = GetDlgRequest(name);
            if (null != dlgReq && null != dlgReq.dlg)
            {
                staticDlgs.Add(name);
                return;
            }

            dlgReq = LoadDlg(name, DlgGroup.Normal);
            if (null == dlgReq)
            {
                return;
            }
            staticDlgs.Add(name);
            dlgs.Add(name, dlgReq);
            Hide(dlgReq.dlg);
        }

        /// <summary>
        /// Closes every dialog of the group but the static ones.
        /// </summary>
        public void ClearGroup(DlgGroup group)
        {
            List<string> names = new List<string>();
            foreach (KeyValuePair<string, DlgLoadRequest> kvp in dlgs)
            {
                if (kvp.Value.group == group && !staticDlgs.Contains(kvp.Key))
                {
                    names.Add(kvp.Key);
                }
            }
            for (int i = 0; i < names.Count; i++)
            {
                CloseDlg(names[i]);
            }
        }

        /// <summary>
        /// The dialog's record, or null. A dialog destroyed by other means (with its scene) is
        /// forgotten here.
        /// </summary>
        DlgLoadRequest GetDlgRequest(string name)
        {
            DlgLoadRequest dlgReq;
            if (!dlgs.TryGetValue(name, out dlgReq))
            {
                return null;
            }
            if (null == dlgReq.dlg && !ReferenceEquals(dlgReq.dlg, null))
            {
                dlgs.Remove(name);
                staticDlgs.Remove(name);
                if (null != dlgReq.request)
                {
                    dlgReq.request.Dispose();
                }
                return null;
            }
            return dlgReq;
        }

        /// <summary>
        /// Loads the view synchronously and makes the dialog from it, as the other views of the
        /// game are loaded: a key missing from the resource index throws, a view that does not
        /// load gives null.
        /// </summary>
        DlgLoadRequest LoadDlg(string name, DlgGroup group)
        {
            DlgLoadRequest dlgReq = new DlgLoadRequest();
            dlgReq.group = group;
            Object asset = null;
            ResourceMgr.Instance.CreateRequestSyn(name,
                (req) => { dlgReq.request = req; },
                (req) => { asset = req.Load(); },
                null);

            dlgReq.dlg = CreateDlg(name, asset, group);
            if (null == dlgReq.dlg)
            {
                dlgReq.request.Dispose();
                return null;
            }
            return dlgReq;
        }

        GameObject CreateDlg(string name, Object asset, DlgGroup group)
        {
            if (null == asset)
            {
                LogManager.Instance.Error("failed to load dlg: {0}", name);
                return null;
            }

            // Made under its canvas, so its Awake already runs there.
            GameObject go = Object.Instantiate(asset, GetCanvas(group)) as GameObject;
            if (null == go)
            {
                LogManager.Instance.Error("dlg {0} is not a GameObject", name);
                return null;
            }
            // The name is the key other scripts close the dialog by, e.g. CloseDlg(gameObject.name).
            go.name = name;
            GameObjectUtil.Normalize(go.transform);
            return go;
        }

        Transform GetCanvas(DlgGroup group)
        {
            return group == DlgGroup.Top ? TopCanvas : NormalCanvas;
        }

        /// <summary>
        /// Moves the dialog under the group's canvas if it is elsewhere, in front of the dialogs
        /// there, and shows it.
        /// </summary>
        void Show(DlgLoadRequest dlgReq, DlgGroup group)
        {
            Transform trans = dlgReq.dlg.transform;
            Transform canvas = GetCanvas(group);
            if (trans.parent != canvas)
            {
                trans.SetParent(canvas, false);
            }
            dlgReq.group = group;
            trans.SetAsLastSibling();
            Activate(dlgReq.dlg);
        }

        /// <summary>
        /// A DlgScript is shown in its style, which also replays its opening.
        /// </summary>
        void Activate(GameObject go)
        {
            if (!go.activeSelf)
            {
                go.SetActive(true);
            }
            DlgScript script = go.GetComponent<DlgScript>();
            if (null != script)
            {
                script.SetActiveByStyle(true);
            }
        }

        void Hide(GameObject go)
        {
            DlgScript script = go.GetComponent<DlgScript>();
            if (null != script)
            {
                script.SetActiveByStyle(false);
            }
            else
            {
                go.SetActive(false);
            }
        }
    }
}
