using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Finds shaders by name once and keeps them, so materials made at run time share one shader.
/// </summary>
public class GTShaderManager
{
    private static GTShaderManager s_Instance = null;
    private Dictionary<string, Shader> m_Shaders = new Dictionary<string, Shader>();

    public static GTShaderManager GetInstance()
    {
        if (s_Instance == null)
        {
            s_Instance = new GTShaderManager();
        }
        return s_Instance;
    }

    public Shader Find(string name)
    {
        Shader shader = null;
        if (!m_Shaders.TryGetValue(name, out shader) || shader == null)
        {
            shader = Shader.Find(name);
            m_Shaders[name] = shader;
        }
        return shader;
    }
}
