/*
 * Base for overhead displays; subclasses override init to fill widgets from their data.
 */
using UnityEngine;

/// <summary>
/// 头顶显示 基类
/// </summary>
public class TopShow : MonoBehaviour
{
    public TopShow()
    {
    }
    public virtual void hide()
    {
        // Sets alpha to zero on active child widgets, leaving their objects active.
        foreach (var t in this.gameObject.GetComponentsInChildren<UIWidget>())
        {
            t.alpha = 0;
        }
    }
    public virtual void init(object dataObj)
    { }
}
