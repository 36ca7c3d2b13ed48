/*
 * Checks once, at Start, whether the system for m_ButtonType is unlocked. A locked button gets a
 * black background and a disabled collider, so it cannot be clicked; later unlocks are not picked
 * up by this script.
 */
using UnityEngine;

/// <summary>
/// 脚本挂在装备界面中装备类型,宝石，法宝等按钮，点击不同系统判断相应系统是否已开启
/// </summary>
public class EquipBtnSysLock : MonoBehaviour
{
    public UISprite imgBack;
    public SYSTEM_UNLOCK_LIST m_ButtonType;
    private BoxCollider box;


    // Use this for initialization
    void Start()
    {
        box = transform.GetComponent<BoxCollider>();

        bool systemBtnStatus = Guide_Model.SystemIsUnlock((int)m_ButtonType, false);
        if (imgBack != null)
        {
            imgBack.color = systemBtnStatus ? Color.white : Color.black;
        }
        if (box != null)
        {
            box.enabled = systemBtnStatus;
        }
    }

}//end class
