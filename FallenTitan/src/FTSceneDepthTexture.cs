/*
 * Lazily creates one shared 1024×1024 ARGB32 render texture with a 24-bit depth buffer. On first
 * request it logs each format the device supports, and later calls return the same texture.
 */
using UnityEngine;

public class FTSceneDepthTexture
{
    static RenderTexture mTexture;

    public static RenderTexture GetTexture()
    {
        if (mTexture == null)
        {

            RenderTextureFormat[] fs = (RenderTextureFormat[])System.Enum.GetValues(typeof(RenderTextureFormat));
            foreach (RenderTextureFormat f in fs)
            {
                if (SystemInfo.SupportsRenderTextureFormat(f))
                {
                    Helper.Log("SupportsRenderTextureFormat " + f);
                }
            }

            mTexture = new RenderTexture(1024, 1024, 24, RenderTextureFormat.ARGB32);
            Helper.Log("Created RenderTextureFormat " + mTexture.format);
        }
        return mTexture;
    }
}
