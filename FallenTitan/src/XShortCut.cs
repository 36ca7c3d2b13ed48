/*
 * Turns a dragged item into a hotkey. The slot's icon object is shown and moved to z -2, and a
 * HotKey with the item's type id and slot position goes to the shortcuts model as a
 * SendHotKeyConsum notification. Start must run first, since it caches that model. addShortCut and
 * ChangeShortcuts differ only in the drag item type they accept.
 */
using UnityEngine;
using System.Collections;
using PBMessage;
using ZalveFen;

public class XShortCut : MonoBehaviour
{
	public GameObject des_icon;
	
	private shortcuts_info_model localmodel;
	// Use this for initialization
	void Start ()
	{
		ModelManager manager = ModelManager.GetModelManager();
		
		localmodel = (shortcuts_info_model)manager.GetModelByName(Model_Type.Model_shortcuts);
	}
	
	public void addShortCut (DragItem dragitem,int position)
	{
		des_icon.gameObject.SetActive(true);
		
		des_icon.transform.localPosition= new Vector3(0.0f,0.0f,-2.0f);
		
		HotKey tmpdata = new HotKey();
		tmpdata.typeid = dragitem.UserData1;
		
		tmpdata.keyposition = position;

		localmodel.notifyfunction("SendHotKeyConsum",tmpdata);
		
	}
	
	public void ChangeShortcuts(ForShortcutsDragItem dragitem,int position)
	{
		
		des_icon.gameObject.SetActive(true);
		
		des_icon.transform.localPosition= new Vector3(0.0f,0.0f,-2.0f);
		
		HotKey tmpdata = new HotKey();
		tmpdata.typeid = dragitem.UserData1;
		
		tmpdata.keyposition = position;
		localmodel.notifyfunction("SendHotKeyConsum",tmpdata);
		
	}	
	

	/// <summary>
	/// Loads the icon asynchronously: the pak manager's coroutine fills the TextureHolder, which is
	/// read only after that coroutine finishes.
	/// </summary>
	IEnumerator addtexture (DragItem dragitem)
	{
		UITexture icon_texture = des_icon.GetComponent<UITexture> ();
		if (icon_texture != null) {
			PakFileManager pFileManger = PakFileManager.getInstance ();
			if (pFileManger == null) {
				yield return 0;
			}

			TextureHolder holder = new TextureHolder();

			Local_Type_Object type_obj = Local_Type_Object.getInstance ();
			string icon_name = "icon/" + type_obj.GetObj ((uint)dragitem.UserData1).m_objecticon;
			yield return StartCoroutine( pFileManger.getTextureFromPak( icon_name, holder));
			
			icon_texture.mainTexture = holder.m_Texture;


		}
	}

}
