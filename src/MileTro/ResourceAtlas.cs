using System.Collections.Generic;
using UnityEngine;

namespace MileTro
{
    /// <summary>
    /// The shared part of the game's global atlases: each one is a folder of sprites under
    /// Resources, loaded by name on first use and kept.
    /// </summary>
    public abstract class ResourceAtlas
    {
        private readonly string folder;
        private readonly Dictionary<string, Sprite> sprites = new Dictionary<string, Sprite>();

        protected ResourceAtlas(string folder)
        {
            this.folder = folder;
        }

        /// <summary>
        /// The sprite of that name; null for an empty name.
        /// </summary>
        public Sprite GetSprite(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }
            Sprite sprite;
            if (!sprites.TryGetValue(name, out sprite))
            {
                sprite = Resources.Load<Sprite>(folder + "/" + name);
                sprites.Add(name, sprite);
            }
            return sprite;
        }
    }
}
