/*
 * Shows localized shortage texts and one table row per entry from the list given to Init. Each row
 * has its path text and a guide button that closes this window. Init must run before Start, since
 * Start reads the list only once.
 */
using System.Collections.Generic;
using UnityEngine;
using ZalveFen;
using FallenTitan;

public class DialogeNohonour : MonoBehaviour 
{
	
	/// <summary>
	/// One row's display text, plus the guide id and type handed to UI_GuideBtn.
	/// </summary>
	public class DialogeNohonourpath
	{
		public string path;
		public int guideId;
		public int guideType;
		public DialogeNohonourpath(string path,int guideId,int guideType)
		{
			this.path = path;
			this.guideId = guideId;
			this.guideType = guideType;
		}
		
	}
	
	private List<DialogeNohonourpath> list;
	
	//开始引路的按钮位置信息
	private Transform guideTrans;
	
	
	public void Init(List<DialogeNohonourpath> list)
	{
		this.list = list;
		
	}

	void Start () 
	{
		FTFunctionClass.ChangeLabeText(transform,"Camera/Panel/AnchorCenter/Label2",Localization.Localize("lyd buzu"));
		FTFunctionClass.ChangeLabeText(transform,"Camera/Panel/AnchorCenter/Label1",Localization.Localize("huode tujing"));
		
		FTFunctionClass.ChangeLabeText(transform, "Camera/bk/tips/label", Localization.Localize("lyd buz o"));
		
		
		if(list != null && list.Count>0)
		{
			
			Transform tran= transform.Find("Camera/PanelTable/Table/Item_");
			UITable table = transform.Find("Camera/PanelTable/Table").GetComponent<UITable>();
			
			// The template row stays hidden; each entry gets a clone named by its index.
			tran.gameObject.SetActive(false);
			for(int i=0; i<list.Count;i++)
			{
				GameObject go=MathOperation.Clone(tran,i+(string.Empty));
				DialogeNohonourpath d= list[i];
				// A null entry still gets a clone, but no label text or guide button.
				if(d!=null)
				{
					
					FTFunctionClass.ChangeLabeText(go.transform,"Label",d.path);
					UI_GuideBtn g=go.AddComponent<UI_GuideBtn>();
					g.Init(d.guideId,d.guideType,CloseWindow);
					
				}
			}
			
			if(table!=null)
			{
				// Lays out the added rows.
				table.Reposition();
			}
		}
		
		
	}
	
	private void CloseWindow(GameObject go)
	{
		// Ignores the passed object and closes this dialog's own game object.
		GTWindowManager.closeWindow	(gameObject);
	}
}
