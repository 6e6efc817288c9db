/*
 * Plain data records: FrameUISpritesBhr uses CartoonInfo's center offsets to position animation
 * frames, and AtlasInfo holds a rectangle.
 */
using UnityEngine;
using UnityEngine.UI;
using Swift;

public class CartoonInfo
{
	public int oldWidth;

	public int oldHeight;

	public int newWidth;

	public int newHeight;

	public int centerDeltaX;

	public int centerDeltaY;
}

public class AtlasInfo
{
	public int x;

	public int y;

	public int width;

	public int height;
}
