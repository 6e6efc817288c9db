/*
 * Extends SpriteAtlas with a serialized texture array that the Textures property reads and
 * replaces.
 */
using Swift;
using UnityEngine;

public class MultiSpriteAtlas : SpriteAtlas
{
	[SerializeField]
	private Texture2D[] textures;

	public Texture2D[] Textures
	{
		get { return textures; }
		set { textures = value; }
	}
}
