/*
 * Holds the mark data and bag object of an equipped slot, so a ShengDragItem that receives it in a
 * drop can read them. On press it turns its collider off and moves under the shared drag root,
 * keeping its local scale; release only turns the collider back on.
 */
using UnityEngine;

public class ShengEquipDragItem : MonoBehaviour
{
	Transform m_click;

	public CBlessData m_bless_data;
	public BagObject m_bag_obj;
	private ShengHenModel m_sheng_model;
	
	void Awake()
	{
		
		m_click = transform;
		if (m_click.collider == null)
		{
			BoxCollider boxCollider = m_click.gameObject.AddComponent<BoxCollider>();
			// Default hit area when the prefab has no collider.
			boxCollider.size = new Vector3(75f, 75f, 0f);
		}

		
		m_sheng_model = (ModelManager.GetModelManager().GetModelByName(Model_Type.Model_ShengHen) as ShengHenModel);
	}
	
	void OnPress(bool is_press)
	{     
		if (m_click.collider != null)
		{
			m_click.collider.enabled = !is_press;
		}
		if (is_press)
		{         
			m_click = transform;
			if (AuctionDragRoot.root != null)
			{
				
				Vector3 scale = m_click.localScale;
				m_click.parent = AuctionDragRoot.root;
				m_click.localScale = scale;
			}
		}
		else
		{
			
		}
		
	}
	
	void OnDrag(Vector2 delay)
	{
	}
	
	void OnDrop(GameObject obj)
	{
		if (obj != null)
		{
			ShengEquipDragItem drag_item= obj.GetComponent<ShengEquipDragItem>();
			if (drag_item != null && m_bag_obj != null && m_sheng_model != null)
			{
				
			}
		}
	}
}
