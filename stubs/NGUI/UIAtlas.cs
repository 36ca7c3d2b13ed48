// Stands in for NGUI's UIAtlas: a material with a list of named sprite rectangles.
using System.Collections.Generic;
using UnityEngine;

public class UIAtlas : MonoBehaviour
{
	public class Sprite
	{
		public string name = "Unity Bug";
		public Rect outer = new Rect(0f, 0f, 1f, 1f);
		public Rect inner = new Rect(0f, 0f, 1f, 1f);
		public bool rotated = false;
		public float paddingLeft = 0f;
		public float paddingRight = 0f;
		public float paddingTop = 0f;
		public float paddingBottom = 0f;

		public bool hasPadding { get { return paddingLeft != 0f || paddingRight != 0f || paddingTop != 0f || paddingBottom != 0f; } }
	}

	public enum Coordinates
	{
		Pixels,
		TexCoords,
	}

	[SerializeField] Material material;
	[SerializeField] List<Sprite> sprites = new List<Sprite>();
	[SerializeField] Coordinates mCoordinates = Coordinates.Pixels;

	public Material spriteMaterial { get { return material; } set { material = value; } }

	public List<Sprite> spriteList { get { return sprites; } set { sprites = value; } }

	public Coordinates coordinates { get { return mCoordinates; } set { mCoordinates = value; } }

	public Texture texture { get { return material != null ? material.mainTexture : null; } }

	public Sprite GetSprite (string name)
	{
		// Only this atlas's own list is searched, with no forwarding to a replacement atlas as in
		// NGUI's UIAtlas.
		if (string.IsNullOrEmpty(name)) return null;
		for (int i = 0, imax = sprites.Count; i < imax; ++i)
		{
			Sprite s = sprites[i];
			if (s.name == name) return s;
		}
		return null;
	}

	public List<string> GetListOfSprites ()
	{
		List<string> list = new List<string>();
		for (int i = 0, imax = sprites.Count; i < imax; ++i)
		{
			if (!string.IsNullOrEmpty(sprites[i].name)) list.Add(sprites[i].name);
		}
		return list;
	}
}
