/*
 * Shows on the child "Label" how many of the consumable with typeid the player holds. It refreshes
 * on enable and registers with the pet-info model under "UpdateShowInfo" while enabled, then
 * unregisters on disable.
 */
using UnityEngine;
public class PetUseExpWater : MonoBehaviour
{
		public int typeid;
		BaseModel m_model;
		
		// Use this for initialization
		void Start ()
		{
		
		}
		
		void RegisterMessage ()
		{
				m_model = ModelManager.GetModelManager ().GetModelByName (Model_Type.Model_pet_info);
				if (m_model != null) {
						m_model.RegisterViewObject ("UpdateShowInfo", this.gameObject);
				}
		}
		
		void OnEnable ()
		{
				RegisterMessage ();
				UpdateShowInfo();
		}
		
		void OnDisable ()
		{
				if (m_model != null)
						m_model.UngisterViewObject (gameObject);
		}
		
		void UpdateShowInfo ()
		{
				uint waterCount = PlayerBagManager.getInstance ().GetCountByIdAndBagType ((uint)typeid, BagType.BT_Consumable);
				Helper.ChangeLabeText (transform, "Label", waterCount.ToString ());
		}
}
