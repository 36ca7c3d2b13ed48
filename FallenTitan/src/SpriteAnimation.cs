/*
 * Flip-book animator for a UISprite on the same object. Every 0.33 s it moves to the next frame,
 * setting the sprite name to `key` plus a frame number from 1 to 3. A looping animation wraps back
 * to frame 1, while a non-looping one holds frame 3 and stops.
 */
using UnityEngine;

public class SpriteAnimation : MonoBehaviour
{
	private UISprite sprite;

	public string key = string.Empty;

	public bool is_loop;

	private bool is_play;

	private int frameRate = 3;

	private int now_frame = 1;

	private float now_time;

	private float speed = 0.33f;

	private void Start()
	{
		this.sprite = base.transform.GetComponent<UISprite>();
		this.now_time = Time.time;
		this.is_play = true;
	}

	private void Update()
	{
		if (this.sprite != null && this.is_play)
		{
			float num = Time.time - this.now_time;
			// The frame advances at most once per Update, even after a long pause.
			if (num > this.speed)
			{
				this.now_frame++;
				this.now_time = Time.time;
			}
			// Example: a looping animation reaching frame 4 goes back to frame 1; a non-looping
			// one is held at frame 3 and stops.
			if (this.now_frame > this.frameRate && this.is_loop)
			{
				this.now_frame = 1;
			}
			else if (this.now_frame > this.frameRate)
			{
				this.now_frame = this.frameRate;
				this.is_play = false;
			}
			string spriteName = this.key + this.now_frame.ToString();
			this.sprite.spriteName = spriteName;
			// MakePixelPerfect resizes the sprite to each frame's own size.
			this.sprite.MakePixelPerfect();
		}
	}
}
