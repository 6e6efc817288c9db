/*
 * Base type whose Init takes string parts and whose Run returns true unless overridden.
 */
using UnityEngine;
namespace MileTro
{
    public abstract class TriggerBase
    {
        public virtual void Init(string[] info)
        {

        }
        public virtual bool Run(params object[] value)
        {
            return true;
        }
    }
}
