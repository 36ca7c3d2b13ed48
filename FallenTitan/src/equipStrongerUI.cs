/*
 * Shows the icon of one StrongerEquipObj on the UITexture child named ImgItem, loading it from the
 * pak manager. Start and SetEquipData both try to draw, so the icon appears once the child has
 * been found and the data set, whichever happens last.
 */
using UnityEngine;

using PBMessage;

public class equipStrongerUI : MonoBehaviour
{
    private StrongerEquipObj equip;

    private UITexture imgItem;

    public void SetEquipData(StrongerEquipObj _equip)
    {
        equip = _equip;
        ShowEquipToData();
    }

    void Start () 
    {
        Transform t = transform.Find("ImgItem");
        if(t != null)
            imgItem = t.GetComponent<UITexture>();
        ShowEquipToData();
    }

    //展示数据到界面
    void ShowEquipToData()
    {
        if(imgItem != null && equip != null)
        {
            setTexture(imgItem,equip.type_obj.m_objecticon);
        }
    }

    void setTexture(UITexture m_ico,string texturename)
    {
        if (m_ico != null)
        {
            PakFileManager module_pak = PakFileManager.getInstance();
            // With no pak manager the icon keeps its current texture.
            if (module_pak == null)            
                return;

            m_ico.material = null;
            m_ico.mainTexture = module_pak.getTextureFromPak("icon/" + texturename);
            m_ico.shader = Shader.Find("Unlit/Transparent Colored");

        }
    }
}
