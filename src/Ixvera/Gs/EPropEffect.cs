/*
 * Base for prop effects; the timeout hook does nothing unless overridden.
 */
using UnityEngine;

namespace Ixvera.Gs
{
    public abstract class EPropEffect
    {        
        public virtual void TriggerTimeout(Combat cob, BlockData block, string[] paras) { }
    }
}
