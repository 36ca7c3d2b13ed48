/*
 * A left-hand equipment slot button on the strengthening screen that loads an icon texture and
 * sorts by its slot kind. Start loads the icon for one fixed type id through the resource
 * manager's async asset-bundle loader. CompareTo orders buttons by m_Place, so sorting a list puts
 * slots in ObjectSubKind order.
 */
using UnityEngine;
using System;
using System.Collections;

/// <summary>
/// 强化装备界面，左边装备按钮 高亮选中
/// </summary>
/// 
public class EquimnetButton : MonoBehaviour, System.IComparable
{
    public ObjectSubKind m_Place;
    public UITexture m_EquimentTexture;

    void Start()
    {
        StartCoroutine(setEquimentType(1110100001));
    }

    void Update()
    {

    }

    void OnDestroy()
    {

    }

    public IEnumerator setEquimentType(uint equimenttype)
    {
        if (m_EquimentTexture == null)
        {
            yield break;
        }
        // The path is "icon/bag/" plus the decimal id plus ".png".
        string name = "icon/bag/" + equimenttype + ".png";
        ZalveFen.GTResourceManager.ObjectHolder objHolder = new ZalveFen.GTResourceManager.ObjectHolder();
        yield return StartCoroutine(ZalveFen.GTResourceManager.AssetBundleLoadAsync(objHolder, name, typeof(Texture)));
        // The cast gives null when the loaded object is not a Texture2D, which clears the texture.
        m_EquimentTexture.mainTexture = objHolder.obj as Texture2D;
        yield return 0;
    }

    /// <summary>
    /// Compares to.
    /// </summary>
    /// <returns>The to.</returns>
    /// <param name="obj">Object.</param>
    public int CompareTo(object obj)
    {
        if (obj == null)
        {
            // A null argument sorts after this button.
            return 1;
        }
        EquimnetButton otherObject = obj as EquimnetButton;
        if (m_Place < otherObject.m_Place)
        {
            return -1;
        }
        else if (m_Place > otherObject.m_Place)
        {
            return 1;
        }
        else
        {
            return 0;
        }
    }

    public void clear()
    {

    }
}
