using System.Collections.Generic;

namespace MileTro
{
    /// <summary>
    /// Base of the combat show nodes: on its first update the node runs Init, then Update each
    /// frame until it sets finish. The nodes of one action share sharedParas, the values the
    /// combat handed to the show (targets, damage, property...), which GetData reads.
    /// </summary>
    public class ExecuteNode : IExecuteNode
    {
        protected CFCombat cfCob;
        protected Dictionary<string, object> sharedParas;
        protected bool finish = false;

        private bool inited = false;

        public ExecuteNode(CFCombat combat, Dictionary<string, object> sharedParas)
        {
            this.cfCob = combat;
            this.sharedParas = sharedParas ?? new Dictionary<string, object>();
        }

        public bool Finish
        {
            get { return finish; }
            set { finish = value; }
        }

        /// <summary>
        /// A node that finishes in its Init is not updated in the same frame.
        /// </summary>
        public void UpdateNode()
        {
            if (!inited)
            {
                inited = true;
                Init();
                if (finish)
                {
                    return;
                }
            }
            Update();
        }

        /// <summary>
        /// Skipping starts what the node shows (its Init) and ends the node without waiting.
        /// </summary>
        public virtual void QuikExecute()
        {
            if (!inited)
            {
                inited = true;
                Init();
            }
            finish = true;
        }

        public virtual void Dispose()
        {
            cfCob = null;
        }

        protected virtual void Init()
        {
        }

        protected virtual void Update()
        {
        }

        /// <summary>
        /// The shared value under key, or defaultValue when it is missing or of another type.
        /// </summary>
        protected T GetData<T>(string key, T defaultValue)
        {
            object value;
            if (null == sharedParas || !sharedParas.TryGetValue(key, out value) || !(value is T))
            {
                return defaultValue;
            }
            return (T)value;
        }

        public static ExecuteNode Create(CFCombat combat, object cfgInfo, Dictionary<string, object> sharedParas)
        {
            return new ExecuteNode(combat, sharedParas);
        }
    }
}
