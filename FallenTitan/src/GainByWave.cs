/*
 * Pops up the first reward of a GM_NotifyInstancReward. It fills in the description, count and
 * item icon, slides the panel in, holds it, then slides it back out and deactivates the object.
 * The TweenPosition chain works through callWhenFinished names. The forward play ends in
 * EndAppear, which switches the callback to EndDispear and plays the tween backward two seconds
 * later. The end of that reverse play hides the object.
 */
using UnityEngine;
using PBMessage;
using FallenTitan;
using ZalveFen;
//for　win get
public class GainByWave : MonoBehaviour {

    private UILabel Label_des;
    private UITexture imgItem;
	private UILabel labelNum;

	private TweenPosition tween;	// move 运动

	private PBMessage.GM_NotifyInstancReward pData = null;

	void Start()
	{
		Transform kid = this.transform.Find("Anchor/Content/Label_Des");
		if (kid != null) {
			Label_des = kid.GetComponent<UILabel>();
		}
		kid = this.transform.Find("Anchor/Content/Items/ItemSampel/show");
		if (kid != null) {
			imgItem = kid.GetComponent<UITexture>();
		}
		kid = this.transform.Find("Anchor/Content/Items/ItemSampel/Label");
		if (kid != null) {
			labelNum = kid.GetComponent<UILabel>();
		}
		tween = this.transform.GetComponent<TweenPosition>();
		if (tween != null)
		{
			tween.eventReceiver = this.transform.gameObject;
			tween.delay = 0.5f;
			tween.duration = 1.5f;
			tween.from = new Vector3(-3.0f, -134.0f, 0.0f);
			tween.to = new Vector3(-233.0f, -134.0f, 0.0f);
		}

		// CheckShowData runs both here and in SetInfoData, so the panel appears after whichever of
		// the two happens last. Before Start the UI references are null and nothing is shown.
		CheckShowData();
	}

    public void SetInfoData(PBMessage.GM_NotifyInstancReward acr)
    {
		pData = acr;
		CheckShowData ();
    }

	private void CheckShowData()
	{
	    if(pData != null && imgItem != null && labelNum != null)
	    {
			if (Label_des != null)
			{
				Label_des.text = pData.describe;
			}

	        // Only reward[0] is displayed. With an empty list the panel still animates, showing
	        // just the description.
	        if(pData.reward.Count > 0)
	        {
				GM_InstanceReward gdata = pData.reward[0];

				if (gdata != null) {
		            Local_Type_Object all = Local_Type_Object.getInstance();
		            Type_Object obj = all.GetObj(gdata.objectid);
					if(obj != null)
					{
						labelNum.text = gdata.count + "";
		                setTexture(imgItem, obj.m_objecticon);
					}
				}
	        }

			if (tween != null)
			{
				tween.callWhenFinished = "EndAppear";
				this.transform.gameObject.SetActive(true);
				tween.Play(true);
				tween.enabled = true;//解决reset后不能播放的bug
			}
		}
	}

	private void setTexture(UITexture m_ico,string texturename)
	{
		if (m_ico != null)
		{
			PakFileManager manager = PakFileManager.getInstance();
			if (manager == null)
			{
				return ;
			}
			m_ico.material = null;//解决恢复物品，礼物图标不刷新
			m_ico.mainTexture = manager.getTextureFromPak("icon/"+texturename) as Texture;
			m_ico.shader = Shader.Find("Unlit/Transparent Colored");
		}
	}

	private void EndAppear()
	{
		if (tween != null)
		{
			tween.callWhenFinished = "EndDispear";	

			// 显示到消失
			Invoke("StartDispear", 2.0f);
		}
	}

	private void StartDispear()
	{
		tween.Play(false);
	}

	private void EndDispear()
	{
		this.transform.gameObject.SetActive(false);
	}
}
