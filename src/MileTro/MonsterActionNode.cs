/*
 * A serializable record that pairs an action name with a float time.
 */
namespace MileTro {
    using System;

    [Serializable]
    public class MonsterActionNode {
        public string actionName;
        public float actionTime;
    }
}
