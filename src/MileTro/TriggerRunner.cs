/*
 * Combines a list of trigger conditions that must all pass, and carries an info field that this
 * class never reads.
 */
using Swift.Lib;
using Ixvera.Gs;
using System.Collections.Generic;
using UnityEngine;

namespace MileTro
{
    public class TriggerRunner
    {
        public object info;

        public List<TriggerBase> conditions = new List<TriggerBase>();

        /// <summary>
        /// The same args reach every condition. Evaluation stops at the first false, and an empty
        /// list returns false instead of passing.
        /// </summary>
        public bool Run(params object[] args)
        {
            if (conditions.Count == 0)
            {
                return false;
            }

            for (int i = 0; i < conditions.Count; ++i)
            {
                bool result = conditions[i].Run(args);
                if (result == false)
                {
                    return false;
                }
            }

            return true;
        }
    }
}
