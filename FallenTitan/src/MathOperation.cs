using System;
using UnityEngine;

/// <summary>
/// Small helpers of the interface: copies of a template object (also as extensions of the
/// template or of the parent), times as text and text lengths; and Helper's label, sprite and
/// log calls as extensions of what they act on.
/// </summary>
public static class MathOperation
{
    /// <summary>
    /// A copy of the template beside it, under the same parent and in the same place, named name.
    /// </summary>
    public static GameObject Clone(this Transform template, string name)
    {
        GameObject copy = Copy(template, template.parent);
        copy.name = name;
        return copy;
    }

    /// <summary>
    /// A copy of the template under parent, in the template's local place.
    /// </summary>
    public static GameObject Clone(this Transform template, Transform parent)
    {
        GameObject copy = Copy(template, parent);
        copy.name = template.name;
        return copy;
    }

    public static GameObject Clone(this GameObject template, string name)
    {
        return Clone(template.transform, name);
    }

    public static GameObject Clone(this GameObject template, Transform parent)
    {
        return Clone(template.transform, parent);
    }

    /// <summary>
    /// num copies of the template beside it, named after it with 1, 2, ... and laid out column
    /// to a row, x_space apart in a row and y_space between rows.
    /// </summary>
    public static void Clone(Transform template, int column, float x_space, float y_space, int num)
    {
        DestroyClone(template, num);
        for (int i = 0; i < num; i++)
        {
            GameObject copy = Clone(template, template.name + (i + 1));
            copy.transform.localPosition = template.localPosition + new Vector3((i % column) * x_space, -(i / column) * y_space, 0);
        }
    }

    /// <summary>
    /// Takes away the copies of the template named after it with 1 to count.
    /// </summary>
    public static void DestroyClone(Transform template, int count)
    {
        if (template == null || template.parent == null)
        {
            return;
        }
        for (int i = 1; i <= count; i++)
        {
            Transform copy = template.parent.Find(template.name + i);
            if (copy != null)
            {
                copy.parent = null;
                UnityEngine.Object.Destroy(copy.gameObject);
            }
        }
    }

    /// <summary>
    /// A copy of target under parent at postion, named name (Helper.AddObj).
    /// </summary>
    public static GameObject AddObj(this GameObject parent, GameObject target, Vector3 postion, string name)
    {
        return Helper.AddObj(parent, target, postion, name);
    }

    public static UILabel ChangeLabeText(this Transform root, string path, string txt)
    {
        return Helper.ChangeLabeText(root, path, txt);
    }

    public static bool ChangeSpriteColor(this Transform sprite, bool gray)
    {
        return Helper.ChangeSpriteColor(sprite, gray);
    }

    public static void LogError(this string message)
    {
        Helper.LogError(message);
    }

    private static GameObject Copy(Transform template, Transform parent)
    {
        GameObject copy = (GameObject)UnityEngine.Object.Instantiate(template.gameObject);
        copy.transform.parent = parent;
        copy.transform.localPosition = template.localPosition;
        copy.transform.localRotation = template.localRotation;
        copy.transform.localScale = template.localScale;
        copy.SetActive(true);
        return copy;
    }

    /// <summary>
    /// A part of a time as two digits, e.g. 5 gives "05".
    /// </summary>
    public static string CalculateTime(int value)
    {
        return value.ToString("D2");
    }

    public static TimeSpan SecondToTime(long seconds)
    {
        return TimeSpan.FromSeconds(seconds);
    }

    /// <summary>
    /// Seconds as hours:minutes:seconds, e.g. 3725 gives "01:02:05".
    /// </summary>
    public static string GetTextBySeconds(int seconds)
    {
        TimeSpan span = SecondToTime(Math.Max(0, seconds));
        return CalculateTime((int)span.TotalHours) + ":" + CalculateTime(span.Minutes) + ":" + CalculateTime(span.Seconds);
    }

    /// <summary>
    /// The local time of a count of seconds since 1970 (UTC), given as text.
    /// </summary>
    public static DateTime GetUnixTimestamp(string seconds)
    {
        return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(long.Parse(seconds)).ToLocalTime();
    }

    /// <summary>
    /// The length of a text in bytes as the server counts it: a wide (e.g. Chinese) character
    /// counts 2.
    /// </summary>
    public static int GetStrBtyeLength(string str)
    {
        int length = 0;
        foreach (char c in str)
        {
            length += c > 0xFF ? 2 : 1;
        }
        return length;
    }

    public static string ReplaceStr(string str, string old_value, string new_value)
    {
        return str.Replace(old_value, new_value);
    }
}
