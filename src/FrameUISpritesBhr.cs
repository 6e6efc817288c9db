/*
 * Plays a frame animation on a UI Image by cycling through sprites taken from the SpriteAtlas
 * component or, when there is none, from a raw sprite array. Awake gathers the sprites and reads
 * an optional per-sprite offset table. OnEnable starts playback when playAwake is set, and each
 * Update shows the next frame once the accumulated time reaches 1/frame_Second. A non-looping run
 * stops after the last sprite and calls the callback given to Play.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Swift;
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(SpriteAtlas))]
public class FrameUISpritesBhr : MonoBehaviour
{
	public int frame_Second = 30;

	public bool loop = true;

	public bool playAwake = true;

	public bool IsInPlay
	{
		get
		{
			return isInPlay;
		}
	}

	public Image image;

	public SpriteAtlas spriteAltas;

	public Sprite[] rawSprites;

	public bool useUnScaleTime;

	public TextAsset cartoonConfig;

	private bool isInPlay;

	//spriteAltas or sprites
	private List<Sprite> sprites = new List<Sprite>();

	private float frameDuration;

	private float deltaTime;

	private int spriteIndex;

	private Dictionary<string, CartoonInfo> cartoons;

	private RectTransform imageRt;

	private Action playComplete;

	private void Awake()
	{
		imageRt = image.GetComponent<RectTransform>();

		if (null != spriteAltas)
		{
			var sp = spriteAltas.GetSprites();
			for (int i = 0; i < sp.Length; i++)
			{
				sprites.Add(sp[i].sprite);
			}
		}
		else if (rawSprites != null)
		{
			for (int i = 0; i < rawSprites.Length; i++)
			{
				sprites.Add(rawSprites[i]);
			}
		}

		// A non-positive rate falls back to 30 fps, which keeps the division below away from zero;
		// at 30 the frames come about 0.033 s apart.
		if (frame_Second <= 0)
		{
			frame_Second = 30;
		}
		frameDuration = 1f / frame_Second;
		deltaTime = 0;
		spriteIndex = 0;

		ReadCartoon();
	}

	void OnEnable()
	{
		if (playAwake)
			_Play();
	}

	void Update()
	{
		UpdateFrame();
	}

	void ReadCartoon()
	{
		if (null == cartoonConfig)
		{
			return;
		}
		cartoons = SerializeUtil.Deserialize<Dictionary<string, CartoonInfo>>(cartoonConfig.text);
	}

	private void UpdateFrame()
	{
		if (!isInPlay)
			return;

		if (useUnScaleTime)
			deltaTime += Time.unscaledDeltaTime;
		else
			deltaTime += Time.deltaTime;

		if (deltaTime < frameDuration)
			return;

		if (sprites != null && sprites.Count > 0)
		{
			Sprite sp = sprites[spriteIndex];
			if (null != image)
			{
				image.sprite = sp;

				if (cartoons != null)
				{
					CartoonInfo info = null;
					if (cartoons.TryGetValue(sp.name, out info) && info != null)
						imageRt.anchoredPosition = new Vector2(info.centerDeltaX, info.centerDeltaY);
					// When an offset table exists the image is resized to the sprite's native
					// size, even if this sprite has no entry in the table.
					image.SetNativeSize();
				}
			}
		}
		spriteIndex++;
		if (spriteIndex >= sprites.Count)
		{
			if (loop)
				spriteIndex = 0;
			else
			{
				Stop();
				if (playComplete != null)
				{
					playComplete();
				}
			}
		}
		// Subtracting instead of zeroing carries the leftover time into the next frame, but at
		// most one frame advances per Update even when several are due.
		deltaTime -= frameDuration;
	}

	private void _Play()
	{
		if (!image.enabled)
			image.enabled = true;

		// Requires at least one sprite to have been collected in Awake.
		image.sprite = sprites[0];
		isInPlay = true;
		spriteIndex = 0;
		deltaTime = 0;
	}

	public void Play(Action complete = null)
	{
		_Play();
		// Replaces any earlier completion callback, including with null.
		playComplete = complete;
	}

	public void Stop()
	{
		// Stop also hides the image and rewinds to the first sprite, whereas Pause keeps the
		// current frame visible and resumes from it.
		image.enabled = false;
		isInPlay = false;
		spriteIndex = 0;
		deltaTime = 0;
	}

	public void Pause()
	{
		isInPlay = false;
	}

	public void Resume()
	{
		isInPlay = true;
	}
}
