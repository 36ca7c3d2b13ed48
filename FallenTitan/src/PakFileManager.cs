using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using ZalveFen;

/// <summary>
/// The pictures of the downloaded package (icons and the like, e.g. "icon/1001.png"): the file
/// under GTResourceManager.GetDataPath(), else the engine's Resources under the path without its
/// extension. A picture read once is kept for the next call.
/// </summary>
public class PakFileManager
{
    private static PakFileManager s_Instance;

    private Dictionary<string, Texture2D> m_Textures = new Dictionary<string, Texture2D>();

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
        if (string.IsNullOrEmpty(path))
        {
            return null;
        }
        Texture2D texture;
        if (m_Textures.TryGetValue(path, out texture))
        {
            return texture;
        }
        string file = GTResourceManager.GetDataPath() + path;
        if (File.Exists(file))
        {
            texture = new Texture2D(2, 2);
            texture.LoadImage(File.ReadAllBytes(file));
        }
        else
        {
            string name = path;
            int dot = name.LastIndexOf('.');
            if (dot > name.LastIndexOf('/'))
            {
                name = name.Substring(0, dot);
            }
            texture = Resources.Load(name, typeof(Texture2D)) as Texture2D;
        }
        if (texture != null)
        {
            m_Textures[path] = texture;
        }
        return texture;
    }

    /// <summary>
    /// The same for a coroutine: the picture lands in holder.
    /// </summary>
    public IEnumerator getTextureFromPak(string path, TextureHolder holder)
    {
        holder.m_Texture = getTextureFromPak(path);
        yield break;
    }
}
