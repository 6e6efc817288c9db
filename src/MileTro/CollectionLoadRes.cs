using System.Collections.Generic;
using UnityEngine;

namespace MileTro
{
    /// <summary>
    /// Loads the pictures of the collection effects (the treasure boxes monsters drop, their
    /// shadows) from Resources/Collection, once each.
    /// </summary>
    public static class CollectionLoadRes
    {
        private static Dictionary<string, Sprite> icons = new Dictionary<string, Sprite>();

        public static Sprite GetEffectIcon(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }
            Sprite sprite;
            if (!icons.TryGetValue(name, out sprite))
            {
                sprite = Resources.Load<Sprite>("Collection/" + name);
                icons.Add(name, sprite);
            }
            return sprite;
        }
    }
}
