using System;
using System.Collections.Generic;
using Swift;
using UnityEngine;

namespace MileTro
{
    /// <summary>
    /// The named controls of a view: each pair names one GameObject of the view's tree, so that
    /// its scripts look their controls up by name instead of by path.
    /// </summary>
    public class UICtrlPair : MonoBehaviour
    {
        [Serializable]
        public class CtrlPair
        {
            public string name;
            public GameObject ctrl;
        }

        public CtrlPair[] pairs;

        // Built on the first lookup: the view's scripts ask in their own Awake, which may run
        // before this component's.
        private Dictionary<string, GameObject> ctrls;

        /// <summary>
        /// The control of that name, or null with an error logged when the view has none.
        /// </summary>
        public GameObject GetCtrl(string name)
        {
            if (null == ctrls)
            {
                ctrls = new Dictionary<string, GameObject>();
                if (null != pairs)
                {
                    for (int i = 0; i < pairs.Length; i++)
                    {
                        if (null != pairs[i] && !string.IsNullOrEmpty(pairs[i].name))
                        {
                            // The first pair of a name wins.
                            if (!ctrls.ContainsKey(pairs[i].name))
                            {
                                ctrls.Add(pairs[i].name, pairs[i].ctrl);
                            }
                        }
                    }
                }
            }

            GameObject go;
            if (!ctrls.TryGetValue(name, out go) || null == go)
            {
                LogManager.Instance.Error("can not find ctrl {0} in {1}", name, gameObject.name);
                return null;
            }
            return go;
        }

        /// <summary>
        /// The component T of the named control, or null when the control or the component is
        /// missing.
        /// </summary>
        public T GetCtrlComponent<T>(string name)
        {
            GameObject go = GetCtrl(name);
            if (null == go)
            {
                return default(T);
            }
            return go.GetComponent<T>();
        }
    }
}
