// Stands in for NGUI's UISprite: a widget that shows one named sprite of an atlas (simple, sliced, tiled or filled).
using UnityEngine;

public class UISprite : UIWidget
{
	public enum Type
	{
		Simple,
		Sliced,
		Tiled,
		Filled,
	}

	public enum FillDirection
	{
		Horizontal,
		Vertical,
		Radial90,
		Radial180,
		Radial360,
	}

	[SerializeField] UIAtlas mAtlas;
	[SerializeField] string mSpriteName;
	[SerializeField] Type mType = Type.Simple;
	[SerializeField] FillDirection mFillDirection = FillDirection.Radial360;
	/// <summary>
	/// The fill, center and invert settings are only stored in this stub and build no geometry,
	/// whereas NGUI's sprite shapes its mesh by them.
	/// </summary>
	[SerializeField] float mFillAmount = 1f;
	[SerializeField] bool mFillCenter = true;
	[SerializeField] bool mInvert = false;

	public UIAtlas atlas { get { return mAtlas; } set { if (mAtlas != value) { mAtlas = value; mChanged = true; } } }

	public string spriteName { get { return mSpriteName; } set { if (mSpriteName != value) { mSpriteName = value; mChanged = true; } } }

	public virtual Type type { get { return mType; } set { if (mType != value) { mType = value; mChanged = true; } } }

	public FillDirection fillDirection { get { return mFillDirection; } set { if (mFillDirection != value) { mFillDirection = value; mChanged = true; } } }

	public float fillAmount { get { return mFillAmount; } set { float val = Mathf.Clamp01(value); if (mFillAmount != val) { mFillAmount = val; mChanged = true; } } }

	public bool fillCenter { get { return mFillCenter; } set { if (mFillCenter != value) { mFillCenter = value; mChanged = true; } } }

	public bool invert { get { return mInvert; } set { if (mInvert != value) { mInvert = value; mChanged = true; } } }

	public override Material material { get { return mAtlas != null ? mAtlas.spriteMaterial : null; } set { } }

	public override Texture mainTexture { get { Material mat = material; return mat != null ? mat.mainTexture : null; } set { } }

	/// <summary>The atlas entry for spriteName, or null.</summary>
	public UIAtlas.Sprite GetAtlasSprite () { return mAtlas != null ? mAtlas.GetSprite(mSpriteName) : null; }

	/// <summary>Scales a simple or filled sprite to its pixel size in the atlas.</summary>
	public override void MakePixelPerfect ()
	{
		UIAtlas.Sprite sp = GetAtlasSprite();
		if (sp != null && (mType == Type.Simple || mType == Type.Filled))
		{
			Rect outer = sp.outer;
			if (mAtlas.coordinates == UIAtlas.Coordinates.TexCoords && mainTexture != null)
			{
				outer = new Rect(outer.x * mainTexture.width, outer.y * mainTexture.height, outer.width * mainTexture.width, outer.height * mainTexture.height);
			}
			Vector3 scale = cachedTransform.localScale;
			scale.x = Mathf.RoundToInt(sp.rotated ? outer.height : outer.width);
			scale.y = Mathf.RoundToInt(sp.rotated ? outer.width : outer.height);
			scale.z = 1f;
			cachedTransform.localScale = scale;
		}
		base.MakePixelPerfect();
	}
}
