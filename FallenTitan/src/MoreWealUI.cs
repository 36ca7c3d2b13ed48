/*
 * Shows the more-welfare activity: time, name and rule text from MoreWealData, plus a title naming
 * the unlock system looked up by its guide id. The title table is shifted so that the name label
 * and title image sit centered within the border image's width. This layout is recomputed on each
 * data update through UpdataMoreWealData. Clicking the title passes this object to the model's
 * ClickOpenMoreWealWantUI notification when data is present.
 */
using UnityEngine;

public class MoreWealUI : MonoBehaviour
{
	WonderfulModel model = null;
	MoreWealData moreWealInfo = null;
	private UILabel labelDes = null;
	private UILabel labelRule = null;
	private UILabel labelTimeDes = null;

	//标题栏
	private UILabel Label_Name = null;
	private UITable titleTable = null;
	private Vector3 tabelInitPos;
	/// <summary>
	/// Width of the left title image, read from its local scale; it stays 0 if the image is
	/// missing.
	/// </summary>
	private float ImgWidthNeed = 0;
	private UISprite imgTitleL = null;
	private UISprite imgTitleR = null;
	private UISprite bkImg = null;
	/// <summary>
	/// Fallback border width, replaced by the border image's x scale when that image is found.
	/// </summary>
	private float bkWidth = 600;

	// Use this for initialization
	void Awake()
	{
		this.model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Wonderful) as WonderfulModel;
		if(this.model != null)
		{
			this.model.RegisterViewObject("UpdataMoreWealData",gameObject);
			this.moreWealInfo = this.model.CurMoreWealInfo;
		}
		Transform labelTimeDesTrans = transform.Find("ContentUI/Label_TimeDes");
		if(labelTimeDesTrans != null)
		{
			this.labelTimeDes = labelTimeDesTrans.GetComponent<UILabel>();
		}
		Transform labelDesTrans = transform.Find("ContentUI/Label_Des");
		if(labelDesTrans != null)
		{
			this.labelDes = labelDesTrans.GetComponent<UILabel>();
		}
		Transform labelRuleTrans = transform.Find("ContentUI/Label_Rule");
		if(labelRuleTrans != null)
		{
			this.labelRule = labelRuleTrans.GetComponent<UILabel>();
		}
		Transform nameLabelTrans = transform.Find("titleUI/Label_Name");
		if(nameLabelTrans != null)
		{
			this.Label_Name = nameLabelTrans.GetComponent<UILabel>();
		}
		Transform titleTableTrans = transform.Find("titleUI");
		if(titleTableTrans != null)
		{
			this.titleTable = titleTableTrans.GetComponent<UITable>();
			this.tabelInitPos = titleTableTrans.localPosition;
		}
		Transform imgTitleLTrans = transform.Find("titleUI/title");
		if(imgTitleLTrans != null)
		{
			this.imgTitleL = imgTitleLTrans.GetComponent<UISprite>();
		}
		Transform imgTitleRTrans = transform.Find("titleUI/titleR");
		if(imgTitleRTrans != null)
		{
			this.imgTitleR = imgTitleRTrans.GetComponent<UISprite>();
		}
		Transform moreWealBKImgTrans = transform.Find("ContentUI/imgBorder");
		if(moreWealBKImgTrans != null)
		{
			this.bkImg = moreWealBKImgTrans.GetComponent<UISprite>();
		}
		if(imgTitleL != null)
		{
			ImgWidthNeed += imgTitleL.transform.localScale.x;
		}
		if(this.bkImg != null)
		{
			bkWidth = this.bkImg.transform.localScale.x;
		}
		ShowData();
	}
	void Start ()
	{

	}
	private void UpdataMoreWealData(MoreWealData _moreWealInfo)
	{
		moreWealInfo = _moreWealInfo;
		ShowData();
	}
	private void ShowData()
	{
		if(moreWealInfo != null && this.labelTimeDes != null)
		{
			this.labelTimeDes.text = moreWealInfo.m_WonderfulTime;
			this.labelDes.text = moreWealInfo.m_WonderfulName;
			this.labelRule.text = moreWealInfo.m_WonderfulRule;
			UnLockSystem system = Guide_Model.m_unLock.GetNowTypeSystem(moreWealInfo.m_guideId);
			if(system != null)
			{
				this.Label_Name.text = string.Empty+system.m_name;
			}
			Vector2 labelSize = FallenTitan.FTFunctionClass.ComputeLabelSize(this.Label_Name);
			// Left offset that centers the title. With border 600, label 200, image 100 and
			// padding.x 10, (600-200-100-20)/2 gives 140, which is added to the table's starting
			// x.
			float trueBeginLoc = (this.bkWidth-labelSize.x-this.ImgWidthNeed-this.titleTable.padding.x*2)/2;
			this.titleTable.transform.localPosition = new Vector3(this.tabelInitPos.x+trueBeginLoc,this.tabelInitPos.y,this.tabelInitPos.z);
			this.titleTable.repositionNow = true;
		}
	}

	private void BtnClick_GotoUI()
	{
		//点标题进入
		if(moreWealInfo != null)
		{
			// Sent only when activity data is loaded.
			this.model.notifyfunction("ClickOpenMoreWealWantUI",gameObject);
		}
	}
}
