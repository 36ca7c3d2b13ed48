/*
 * Loads the shared AI XML once and serves its elements by id, or the default one, through
 * coroutines that write into an XmlDataHolder. Both getters first wait on load(), which returns at
 * once when m_Data already exists. A missing asset leaves an empty table and a null default, so
 * callers then get nothing and loading is not tried again.
 */
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using UnityEngine;
using ZalveFen;

/// <summary>
/// AI shared by roles whose config has none of its own, read from "text/ai/commonAi.xml": each
/// child element holds one AI and is found by its id attribute; the first child is the default.
/// </summary>
public class CommonAi
{
    /// <summary>
    /// Coroutines cannot return values, so the result is written here; on an unknown id it is left
    /// unchanged.
    /// </summary>
    public class XmlDataHolder
    {
        public XmlElement data;
    }

    private static CommonAi p_Singleton = null;
    private Dictionary<int, XmlElement> m_Data = null;
    private XmlElement m_Default = null;

    public static CommonAi singleton()
    {
        if (p_Singleton == null)
        {
            p_Singleton = new CommonAi();
        }
        return p_Singleton;
    }

    public IEnumerator getXmlData(int id, XmlDataHolder holder)
    {
        yield return FTSceneManager.GetManager().StartCoroutine(load());
        XmlElement data = null;
        if (m_Data != null && m_Data.TryGetValue(id, out data))
        {
            holder.data = data;
        }
    }

    public IEnumerator getXmlData(XmlDataHolder holder)
    {
        yield return FTSceneManager.GetManager().StartCoroutine(load());
        holder.data = m_Default;
    }

    private IEnumerator load()
    {
        if (m_Data != null)
        {
            yield break;
        }
        GTResourceManager.ObjectHolder xmlHolder = new GTResourceManager.ObjectHolder();
        yield return FTSceneManager.GetManager().StartCoroutine(GTResourceManager.AssetBundleLoadAsync(xmlHolder, "text/ai/commonAi.xml", typeof(TextAsset)));
        // Another coroutine may have finished loading while this one waited, so the table is not
        // built twice.
        if (m_Data != null)
        {
            yield break;
        }
        m_Data = new Dictionary<int, XmlElement>();
        TextAsset asset = xmlHolder.obj as TextAsset;
        if (asset == null)
        {
            Helper.LogError("CommonAi::load error, res name=text/ai/commonAi.xml");
            yield break;
        }
        XmlDocument xml = new XmlDocument();
        xml.LoadXml(asset.text);
        foreach (XmlNode node in xml.DocumentElement.ChildNodes)
        {
            XmlElement data = node as XmlElement;
            if (data == null)
            {
                continue;
            }
            // The first element is the default even when its id is missing or not a number.
            if (m_Default == null)
            {
                m_Default = data;
            }
            int id = 0;
            // Ids that are not numbers, and repeated ids, are skipped, so the first element with a
            // given id wins.
            if (int.TryParse(data.GetAttribute("id"), out id) && !m_Data.ContainsKey(id))
            {
                m_Data.Add(id, data);
            }
        }
    }
}
