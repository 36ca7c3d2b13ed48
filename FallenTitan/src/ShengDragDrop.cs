/*
 * Drop target for one mark slot: it adds a collider if missing and takes its slot index from the
 * parent's name. When an item carrying a bag object is dropped on it, it asks the ShengHen model
 * to equip that object into this slot.
 */
using UnityEngine;
using FallenTitan;

public class ShengDragDrop : MonoBehaviour
{
    private ShengHenModel m_sheng_model;
	private int m_pos;

	void Awake()
	{ 
		if ( transform.collider == null)
		{
			gameObject.AddComponent<BoxCollider>();
		}
		
		m_pos = FTFunctionClass.GetCheckBoxId(transform.parent.name);
        m_sheng_model = (ModelManager.GetModelManager().GetModelByName(Model_Type.Model_ShengHen) as ShengHenModel);
	}

    void OnDrop(GameObject obj)
    {
        if (obj == null)
        {
            return;
        }

        ShengDragItem item = obj.GetComponent <ShengDragItem>();
        if (item != null && item.m_bag_obj != null && m_sheng_model != null)
        {
            m_sheng_model.SendBlessEquipMsg(item.m_bag_obj.GMID, m_pos);
        }
    }
}
