using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using ZalveFen;

/// <summary>
/// Gives the images of the downloaded package (icons and the like) by their path in it, e.g.
/// "icon/1001.png": the image file in the package's folder, else the engine's resource of that
/// name. An image is read once and kept.
/// </summary>
public class PakFileManager
{
    private static PakFileManager s_Instance = null;

    private Dictionary<string, Texture2D> m_textures = new Dictionary<string, Texture2D>();

    public static PakFileManager getInstance()
    {
        if (s_Instance == null)
        {
            s_Instance = new PakFileManager();
        }
        return s_Instance;
    }

    public Texture2D getTextureFromPak(string path)
    {
        Texture2D texture;
        if (m_textures.TryGetValue(path, out texture) && texture != null)
        {
            return texture;
        }
        string file = GTResourceManager.GetDataPath() + path;
        if (File.Exists(file))
        {
            texture = new Texture2D(2, 2);
            texture.LoadImage(File.ReadAllBytes(file));
            texture.name = Path.GetFileNameWithoutExtension(path);
        }
        else
        {
            int dot = path.LastIndexOf('.');
            texture = Resources.Load(dot > path.LastIndexOf('/') ? path.Substring(0, dot) : path, typeof(Texture2D)) as Texture2D;
        }
        m_textures[path] = texture;
        return texture;
    }

    public IEnumerator getTextureFromPak(string path, TextureHolder holder)
    {
        holder.m_Texture = getTextureFromPak(path);
        yield break;
    }
}
