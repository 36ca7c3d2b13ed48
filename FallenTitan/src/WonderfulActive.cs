/*
 * Drives one activity entry in a list of activities. WonderfulActiveBtn hides its "state" child
 * and shows it again only while bOpen is false, adds a badge sprite for most activity types, and
 * toggles a "redPoint" child that it looks up on first use. WonderfulActiveData chooses a title
 * text key and its parameter count from the RewardType. It holds WonderfulActiveSort entries and
 * reports attention when any entry has state 1.
 */
using UnityEngine;
using System.Collections.Generic;

public class WonderfulActiveBtn : MonoBehaviour {

	public RewardType AcitveID;
	private UISprite imgState;
	private GameObject redPoint;
	public bool bOpen = true;
    
	void Awake()
	{
		// The state marker starts hidden here, so it stays hidden until Start calls UpdataUIShow.
		Transform stateTrans = transform.Find("state");
		if(stateTrans != null){
			imgState = stateTrans.GetComponent<UISprite>();
			stateTrans.gameObject.SetActive(false);
		}

		//添加热销图片
        if (AcitveID != RewardType.Reward_SevenSurprise && AcitveID != RewardType.Wonderful_Sign && AcitveID != RewardType.Wonderful_Hero)
        {
			// Every type except the three above gets the badge, placed at local (62, -39) at depth
			// 12.
			UIAtlas activtyAtlas = Resources.Load("ui/scene_Wonderful/atlas/Wonderful Atlas",typeof(UIAtlas)) as UIAtlas;
			GameObject hotObj = new GameObject("hotSprite");
			Transform tHot = hotObj.transform;
			tHot.parent =  transform;
			tHot.localPosition =  new Vector3(62f, -39f, 0f);
			tHot.localRotation =  Quaternion.identity;
			UISprite hotImg = hotObj.AddComponent<UISprite>();
			hotImg.atlas = activtyAtlas;
			hotImg.depth = 12;
            hotImg.spriteName = "JCHD-47";
			hotImg.MakePixelPerfect();
		}
	}

	// Use this for initialization
	void Start () {
		UpdataUIShow();
	}

	/// <summary>
	/// Call this again after changing bOpen. Without a "state" child it does nothing.
	/// </summary>
	public void UpdataUIShow(){
		if(imgState != null){
			imgState.gameObject.SetActive(!bOpen);
		}
	}

	public void UpdateRedPoint(bool show)
    {
        // A missing "redPoint" child makes the call a no-op, and the lookup is repeated on every
        // later call.
        if(redPoint == null)
        {
	        Transform redTrans = transform.Find("redPoint");
	        if (redTrans == null)
	        {
	            return;
	        }
	        else
	        {
	            redPoint = redTrans.gameObject;
	        }
        }
		redPoint.SetActive(show);
	}
}

public class WonderfulActiveData{

	public RewardType m_WonderfulId = RewardType.Reward_Count;
	public string m_WonderfulDes = string.Empty;
	public bool bShowCharge = false;
	public bool bShowScale = false;
	public bool bShowDesOrDay = false;
	public int titleParamNum = 1;
	public string TitleDesKey  = string.Empty;

	public WonderfulActiveData(RewardType wonderfulID){
		m_WonderfulId = wonderfulID;
		setTitleDesKey();
	}

	public WonderfulActiveData(int wonderfulID){
		m_WonderfulId = (RewardType)wonderfulID;
		setTitleDesKey();
	}

	private void setTitleDesKey(){
		// Only these four types set a key. Any other type keeps the empty key and titleParamNum 1,
		// for example Wonderful_Sign.
		switch(m_WonderfulId){
			case RewardType.Reward_TotalCharge:
				TitleDesKey = "Wonderful TotalChargeTitle";
				titleParamNum = 1;
			break;
			case RewardType.Wonderful_TotalCost:
				TitleDesKey = "Wonderful TotalCostTitle";
				titleParamNum = 1;
			break;
			case RewardType.Wonderful_Login:
				TitleDesKey = "Wonderful LoginGiftTitle";
				titleParamNum = 3;
			break;
			case RewardType.Wonderful_DayCharge:
				TitleDesKey = "Wonderful DayChargeTitle";
				titleParamNum = 2;
			break;
		}
	}

	public List<WonderfulActiveSort> sortArr = new List<WonderfulActiveSort>();

	/// <summary>
	/// The loop stops at the first entry whose m_state is 1. An empty list returns false.
	/// </summary>
	public bool bNeedAttention(){
		for(int i = 0;i < sortArr.Count ; ++i){
            WonderfulActiveSort sortData = sortArr[i];
            if(sortData.m_state == 1)
            {
                return true;
            }
		}
		return false;
	}
}

public class WonderfulActiveSort {

	public RewardType m_WonderfulId = RewardType.Reward_Count;
	public string m_WonderfulTime = string.Empty;
	public List<RewardItemData> m_objArr = new List<RewardItemData>();
	public int m_giftbagId = 0;
	public int m_state = 0;
	public int m_gear = 0;
	public int m_para1 = 0;
	public int m_para2 = 0;
	public int m_downTime = 0;
}
