/*
 * Base for combat views. It holds the combat set by Init and logs a debug message on repeated Init
 * while still accepting it. It also gives empty Destroy, Clean and SetData hooks for subclasses to
 * override.
 */
using UnityEngine;
using Swift;
using MileTro;
using Ixvera.Gs;
using Ixvera.Common;

namespace MileTro
{
    public class CObject : MonoBehaviour
    {
        private CFCombat cfCob;
        public CFCombat CFCob
        {
            get { return cfCob; }
            protected set
            {
                cfCob = value;
            }
        }

        private bool isInit;
        protected bool IsInit
        {
            get { return isInit; }
            set { isInit = value; }
        }

        public virtual void Init(CFCombat cfCob)
        {
            // The combat is replaced even when Init runs again.
            CFCob = cfCob;
            if (IsInit)
            {
                LogManager.Instance.Debug("CObject is Inited...");
            }

            IsInit = true;
        }

        public virtual void Destroy()
        {
        }

        public virtual void Clean()
        {
        }

        public virtual void SetData()
        {

        }
    }
}
