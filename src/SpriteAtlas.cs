using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A set of named sprites on a view (a map's flags, a dialog's backgrounds, the frames of an
/// animation), filled in the view's serialized list. GetSprite gives null for a name it does not
/// hold, as Unity's atlases do.
/// </summary>
public class SpriteAtlas : MonoBehaviour
{
    [Serializable]
    public class SpriteItem
    {
        public string name;
        public Sprite sprite;
    }

    [SerializeField]
    private SpriteItem[] sprites = new SpriteItem[0];

    private Dictionary<string, Sprite> lookup;

    /// <summary>
    /// The sprites in the order the view lists them (an animation's frames).
    /// </summary>
    public SpriteItem[] GetSprites()
    {
        return sprites;
    }

    public Sprite GetSprite(string name)
    {
        if (string.IsNullOrEmpty(name))
        {
            return null;
        }
        if (null == lookup)
        {
            lookup = new Dictionary<string, Sprite>();
            for (int i = 0; i < sprites.Length; i++)
            {
                if (null != sprites[i] && !string.IsNullOrEmpty(sprites[i].name) && !lookup.ContainsKey(sprites[i].name))
                {
                    lookup.Add(sprites[i].name, sprites[i].sprite);
                }
            }
        }
        Sprite sprite;
        lookup.TryGetValue(name, out sprite);
        return sprite;
    }
}
