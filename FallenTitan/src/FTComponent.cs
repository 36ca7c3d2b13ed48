using System;
using System.Collections;
using System.Xml.Serialization;
using UnityEngine;

/// <summary>
/// Base of everything the scene XML builds. Each kind has a nested Attribute class that the XML
/// element deserializes into; the transform is kept in it as "(x,y,z)" strings.
/// </summary>
public class FTComponent : MonoBehaviour
{
    [Serializable]
    [XmlRoot("FTComponent")]
    public class FTAttribute
    {
        [XmlAttribute]
        public string position;
        [XmlAttribute]
        public string rotation;
        [XmlAttribute]
        public string scale;
    }

    public virtual FTAttribute GetAttribute()
    {
        return null;
    }

    /// <summary>
    /// Places the object where the attribute says; a part left out of the XML is left as it is.
    /// </summary>
    public virtual void SetAttribute(FTAttribute attr)
    {
        if (attr == null)
        {
            return;
        }
        if (!string.IsNullOrEmpty(attr.position))
        {
            transform.localPosition = StringToVector3(attr.position);
        }
        if (!string.IsNullOrEmpty(attr.rotation))
        {
            transform.localEulerAngles = StringToVector3(attr.rotation);
        }
        if (!string.IsNullOrEmpty(attr.scale))
        {
            transform.localScale = StringToVector3(attr.scale);
        }
    }

    /// <summary>
    /// Runs once the whole scene XML is parsed, so an object can load what it shows.
    /// </summary>
    public virtual IEnumerator OnLoadedXml()
    {
        yield break;
    }

    /// <summary>
    /// Writes the current transform into the attribute and returns it.
    /// </summary>
    protected FTAttribute UpdateTransform(FTAttribute attr)
    {
        if (attr == null)
        {
            return null;
        }
        attr.position = VectorToString(transform.localPosition);
        attr.rotation = VectorToString(transform.localEulerAngles);
        attr.scale = VectorToString(transform.localScale);
        return attr;
    }

    private static string VectorToString(Vector3 v)
    {
        return "(" + v.x + "," + v.y + "," + v.z + ")";
    }

    public static string DeleteNullChar(string str)
    {
        if (str == null)
        {
            return null;
        }
        return str.Replace("\0", string.Empty).Trim();
    }

    public static Vector3 StringToVector3(string str)
    {
        return Helper.stringToVector3(str);
    }

    /// <summary>
    /// Reads a colour written as "RGBA(r, g, b, a)" or "(r,g,b)", with parts from 0 to 1.
    /// </summary>
    public static Color stringToColor(string str)
    {
        str = DeleteNullChar(str);
        if (string.IsNullOrEmpty(str))
        {
            return Color.white;
        }
        int begin = str.IndexOf('(');
        int end = str.LastIndexOf(')');
        if (begin < 0 || end <= begin)
        {
            return Color.white;
        }
        string[] parts = str.Substring(begin + 1, end - begin - 1).Split(',');
        if (parts.Length < 3)
        {
            return Color.white;
        }
        float a = parts.Length > 3 ? Convert.ToSingle(parts[3]) : 1f;
        return new Color(Convert.ToSingle(parts[0]), Convert.ToSingle(parts[1]), Convert.ToSingle(parts[2]), a);
    }
}
