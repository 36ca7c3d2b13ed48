// Stands in for NGUI's UITexture: a widget that shows one texture through its material and shader.
using UnityEngine;

public class UITexture : UIWidget
{
	[SerializeField] Shader mShader;

	public Shader shader
	{
		get { return mShader != null ? mShader : (mMat != null && mMat.shader != null ? mMat.shader : Shader.Find("Unlit/Texture")); }
		set { if (mShader != value) { mShader = value; mChanged = true; } }
	}

	public override Texture mainTexture
	{
		get { return mTex != null ? mTex : (mMat != null ? mMat.mainTexture : null); }
		set { if (mTex != value) { mTex = value; mChanged = true; } }
	}

	/// <summary>Scales the widget to the texture's pixel size.</summary>
	public override void MakePixelPerfect ()
	{
		Texture tex = mainTexture;
		if (tex != null)
		{
			Vector3 scale = cachedTransform.localScale;
			scale.x = tex.width;
			scale.y = tex.height;
			scale.z = 1f;
			cachedTransform.localScale = scale;
		}
		base.MakePixelPerfect();
	}
}
