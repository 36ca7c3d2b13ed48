using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Shows and takes away the guide pointers of the newcomer guide, one per guide id, under the
/// object they point at; and keeps the step of the guided newcomer battle.
/// </summary>
public class GuideManage
{
    private static GuideManage m_interface;

    /// <summary>
    /// Whether the current dungeon is the guided newcomer battle, and the step it is at.
    /// </summary>
    public bool is_GuideFb = false;
    public int step = 0;
    public int dialog_step = 0;
    public DisPlayType state = DisPlayType.None;
    public float time = 0;

    private Dictionary<NewGuidelines, GameObject> m_guides = new Dictionary<NewGuidelines, GameObject>();
    private Dictionary<NewGuidelines, GameObject> m_main_ui_guides = new Dictionary<NewGuidelines, GameObject>();

    private GuideManage()
    {
    }

    public static GuideManage GetInterface()
    {
        if (m_interface == null)
        {
            m_interface = new GuideManage();
        }
        return m_interface;
    }

    public void ShowGuide(NewGuidelines guide, Transform parent, Vector3 position)
    {
        ShowGuide(guide, parent, position, false);
    }

    /// <summary>
    /// Puts the pointer of a guide under parent at position; flip turns it to point the other way.
    /// </summary>
    public void ShowGuide(NewGuidelines guide, Transform parent, Vector3 position, bool flip)
    {
        Show(m_guides, guide, parent, position, flip);
    }

    public void CloseGuide(NewGuidelines guide)
    {
        Close(m_guides, guide);
    }

    /// <summary>
    /// Takes every guide pointer away.
    /// </summary>
    public void CloseGuide()
    {
        foreach (NewGuidelines guide in new List<NewGuidelines>(m_guides.Keys))
        {
            Close(m_guides, guide);
        }
    }

    public void ShowMainUIGuide(NewGuidelines guide, Transform parent, Vector3 position)
    {
        Show(m_main_ui_guides, guide, parent, position, false);
    }

    public void CloseMainUIGuide(NewGuidelines guide)
    {
        Close(m_main_ui_guides, guide);
    }

    /// <summary>
    /// The guided battle moves on to a step.
    /// </summary>
    public void notifyNowEvent(int now_step)
    {
        step = now_step;
    }

    /// <summary>
    /// The player did what the battle guide at this point asked: its pointers go and the battle
    /// moves on to the step given.
    /// </summary>
    public void hidden(int next_step)
    {
        CloseGuide();
        step = next_step;
    }

    public void nofityHiddenEvent(int next_step)
    {
        hidden(next_step);
    }

    private void Show(Dictionary<NewGuidelines, GameObject> guides, NewGuidelines guide, Transform parent, Vector3 position, bool flip)
    {
        if (parent == null)
        {
            return;
        }
        Close(guides, guide);
        GameObject pointer = new GameObject("guide_" + guide);
        pointer.transform.parent = parent;
        pointer.transform.localPosition = position;
        pointer.transform.localScale = flip ? new Vector3(-1, 1, 1) : Vector3.one;
        UISprite sprite = pointer.AddComponent<UISprite>();
        sprite.spriteName = "guide";
        guides[guide] = pointer;
    }

    private void Close(Dictionary<NewGuidelines, GameObject> guides, NewGuidelines guide)
    {
        GameObject pointer;
        if (guides.TryGetValue(guide, out pointer))
        {
            guides.Remove(guide);
            if (pointer != null)
            {
                Object.Destroy(pointer);
            }
        }
    }
}
