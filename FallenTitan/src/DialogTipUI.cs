/*
 * Builds a tip dialog on top of GTDialog. Start finds its labels, buttons, checkbox and image
 * template under fixed child paths, and SetTipData stores the title, content, button texts, style,
 * callback and pass-tip flag. Both end in ShowDataToUI, which draws only once data is set and the
 * content label exists, so the two may arrive in either order. Content may embed sprites between
 * image markers: ShowContent pads their spots with spaces, wraps lines at MaxWidth, then places
 * cloned sprites over the padding. A button click may report the tip type to GTDialogManager, then
 * fires the callback and closes the window.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using ZalveFen;
using FallenTitan;

public class DialogTipUI : GTDialog 
{	
	
	private UILabel Label_Title;
	private UILabel Label_Content;
	private UILabel Btn_OK;
	private UILabel Btn_Cancle;
	private Transform btnClose;
	private Transform btnOk;
	private Transform btnCancle;
	private UISprite imgTemp;
	private UICheckbox boxPass;
	/// <summary>
	/// Set by SetTipData; until then ShowDataToUI does nothing.
	/// </summary>
	private bool bDataInit = false;	
	private DialogStyle tipStyle;
	private GTDialog.Callback mCallback;
	private DialogTipType tipType;
	public DialogTipUI()
	{
	}
		
	private string title = string.Empty;
	private string content = string.Empty;
	private string btnLabel = string.Empty;
	private string cancleLabel = string.Empty;
	
	/// <summary>
	/// These markers delimit an embedded sprite in content.
	/// </summary>
	private string strStart = "[img#]";
	private string strEnd = "[#img]";
	/// <summary>
	/// Wrap width for content lines, compared against measured label widths.
	/// </summary>
	private int MaxWidth = 370;
	
	private bool bShowPassTip = false;
	
	/// <summary>
	/// Button positions as laid out when Start runs. The OKCancel style restores them after the OK
	/// and None styles move OK to x = 0.
	/// </summary>
	private Vector3 btnPosOK = Vector3.zero;
	private Vector3 btnPosCancle = Vector3.zero;
	
	void Start()
	{
		base.Start();
		Transform temp = transform.Find("Camera/Panel/Anchor/Label text");
		if(temp != null)
			Label_Content = temp.GetComponent<UILabel>();
		temp = transform.Find("Camera/Panel/Anchor/bk/title");
		if(temp != null)	
			Label_Title = temp.GetComponent<UILabel>();
		
		temp = transform.Find("Camera/Panel/Anchor/imgUI/imgTemp");
		if(temp != null)
			imgTemp = temp.GetComponent<UISprite>();
		
		temp = transform.Find("Camera/Panel/Anchor/btnOK/label");
		if(temp != null)
			Btn_OK = temp.GetComponent<UILabel>();
		
		temp = transform.Find("Camera/Panel/Anchor/btnCancel/label");
		if(temp != null)
			Btn_Cancle = temp.GetComponent<UILabel>();
		
		temp = transform.Find("Camera/Panel/Anchor/btn_bPassTip");
		if(temp != null)
			boxPass = temp.GetComponent<UICheckbox>();
		
		temp = transform.Find("Camera/Panel/Anchor/btnOK");
		if(temp != null)
		{
			btnOk = temp;
			btnOk.gameObject.SetActive(true);
			btnPosOK = btnOk.localPosition;
		}
		temp = transform.Find("Camera/Panel/Anchor/btnCancel");
		if(temp != null)
		{
			btnCancle = temp;
			// Cancel and close start hidden; ShowBtnLabel sets visibility per style once data is
			// set.
			btnCancle.gameObject.SetActive(false);
			btnPosCancle = btnCancle.localPosition;
		}
		temp = transform.Find("Camera/Panel/Anchor/bk/return");
		if(temp != null)
		{
			btnClose = temp;
			btnClose.gameObject.SetActive(false);
		}
		
		// Draws here when SetTipData ran before Start had found the labels.
		ShowDataToUI();
	}
		
	public void SetTipData(string _title, string _content, string _btnLabel, string _cancleLabel, 	DialogStyle _style,
		GTDialog.Callback _callback,bool _bShowPassTip, DialogTipType _tipType)
	{
		bDataInit = true;
		this.title = _title;
		this.content = _content;
		this.btnLabel = _btnLabel;
		this.cancleLabel = _cancleLabel;
		this.tipStyle = _style;
		this.mCallback = _callback;
		this.bShowPassTip = _bShowPassTip;
		this.tipType = _tipType;
	
		// Draws at once if Start has already run; otherwise Start's own call draws it.
		ShowDataToUI();
	}
	
	void ShowDataToUI()
	{
		if(!bDataInit || Label_Content == null)
			return;
		
		ShowBtnLabel();
		ShowTitleInfo();
		ShowPassTip();
		ShowContent();
	}
	
	void ShowBtnLabel()
	{
		// Returns before any style handling if either button label was not found.
		if(Btn_OK == null || Btn_Cancle == null)
			return;
		
		Btn_OK.text = btnLabel;
		Btn_Cancle.text = cancleLabel;
		
		if(tipStyle == DialogStyle.Info)
		{
			btnOk.gameObject.SetActive(false);
			btnCancle.gameObject.SetActive(false);
		}
		if(tipStyle == DialogStyle.OK)
		{
			btnOk.gameObject.SetActive(true);
			btnCancle.gameObject.SetActive(false);
			// OK alone, centred horizontally by setting x to 0 while keeping y and z; the None
			// style does the same.
			btnOk.transform.localPosition = new Vector3(0, btnOk.localPosition.y, btnOk.localPosition.z);
		}
		if(tipStyle == DialogStyle.OKCancel)
		{
			btnOk.gameObject.SetActive(true);
			btnCancle.gameObject.SetActive(true);
			btnOk.transform.localPosition = btnPosOK;
			btnCancle.transform.localPosition = btnPosCancle;
		}
		if(tipStyle == DialogStyle.None)
		{
			btnOk.gameObject.SetActive(true);
			btnCancle.gameObject.SetActive(false);
			btnOk.transform.localPosition = new Vector3(0, btnOk.localPosition.y, btnOk.localPosition.z);
		}
	}
	
	void ShowTitleInfo()
	{
		if(Label_Title != null)
		{
			Label_Title.text = title;
		}
	}
	
	void ShowPassTip()
	{
		if(boxPass != null)
		{
			boxPass.gameObject.SetActive(bShowPassTip);
		}
	}
	
	void ShowContent()
	{
		int iStart = content.IndexOf(strStart);	
		int iEnd = content.IndexOf(strEnd);	
		
		// Images are handled only when both markers occur after index 0; otherwise the whole
		// content is set as plain text at the wrap width.
		if(iStart <= 0 || iEnd <= 0)
		{
			Label_Content.lineWidth = MaxWidth;
			Label_Content.text = content;
			return;
		}
			
		string surplusContent = content;
		List<string> listTempStr = new List<string>();
		string showContnet = string.Empty;
		int iStart_GO = 0;
		
		List<UISprite> listUISprite = new List<UISprite>();
		List<int> listImgPosX = new List<int>();
		List<int> listImgPosY = new List<int>();
		
		// curPosX is the x reached on the current line, iMaxLineWidth the current line's width
		// (reset at each break), and lineCout the zero-based index of the current line.
		int curPosX = 0;
		int curFontHeight = 25;
		int iMaxLineWidth = 0;
		int lineCout = 0;
		int iPos_Pre = 0;
		
		int iPos = 0;
		// Each pass consumes text up to and including one image tag. A pass with no further tag
		// takes the rest as plain text and ends the loop.
		while(surplusContent.Length > 0)
		{
			int iStart_1 = surplusContent.IndexOf(strStart); 
			int iEnd_1 = surplusContent.IndexOf(strEnd);
			
			string labelContent = string.Empty;
			
			int beginPos = 0;
			if(iStart_1<=0 || iEnd_1<=0)
			{ //普通文本
				// Grows the substring one character at a time and measures it. When it reaches
				// MaxWidth from curPosX, it is committed with a newline and measuring restarts at
				// that character.
				for(iPos = 1; iPos <= surplusContent.Length; iPos++)
				{
					labelContent = surplusContent.Substring(beginPos, iPos-beginPos);
					
					Label_Content.text = labelContent;
					Vector2 vecTemp = FTFunctionClass.ComputeLabelSize(Label_Content.transform);
						
					if(vecTemp.x + curPosX >= MaxWidth)
					{
						lineCout++; 
						curPosX = 0;
						iMaxLineWidth = 0;
						showContnet+=labelContent;
						showContnet += '\n';
						
						labelContent=string.Empty;
						beginPos = iPos;
					}
				}
				
				showContnet += labelContent;
				
				//计算最大宽度
				Label_Content.text = labelContent;
				// The width of the last unbroken piece becomes the final line's width, which later
				// positions images on that line.
				Vector2 dis = FTFunctionClass.ComputeLabelSize(Label_Content.transform);
				iMaxLineWidth += (int)dis.x;
				
				surplusContent = string.Empty;
				break;
			}
			
			//文本信息
			for(iPos = 1;iPos <= iStart_1;iPos++)
			{
				// Text before the tag wraps the same way, but an existing newline also ends the
				// line without a second one being added.
				labelContent = surplusContent.Substring(beginPos, iPos-beginPos);
				Label_Content.text = labelContent;
				
				if(labelContent.IndexOf("\n")>=0)
				{
					lineCout++; 
					curPosX = 0;
					iMaxLineWidth = 0;
					showContnet+=labelContent;
					
					labelContent=string.Empty;
					beginPos = iPos;
				}
				else
				{
					Vector2 vecTemp2 = FTFunctionClass.ComputeLabelSize(Label_Content.transform);
					if(vecTemp2.x + curPosX >= MaxWidth)
					{
						lineCout++; 
						curPosX = 0;
						iMaxLineWidth = 0;
						showContnet+=labelContent;
						showContnet += '\n';
						
						labelContent=string.Empty;
						beginPos = iPos;
					}
				}
			}
			
			//插入图符
			string str_Img = surplusContent.Substring(iStart_1 + strStart.Length, iEnd_1-iStart_1);
			// The sprite name is the text after the start marker up to the first '='.
			int indexX = str_Img.IndexOf("=");			
			string strImgName_ = str_Img.Substring(0, indexX);			
			
			// Each image is a clone of the imgTemp sprite; it is positioned and activated only
			// after all the text is laid out.
			GameObject imgTempObj = Instantiate(imgTemp.gameObject) as GameObject;
			if(imgTempObj != null)
			{
				UISprite ImgShow = imgTempObj.GetComponent<UISprite>();
				if(ImgShow != null)
				{
					ImgShow.spriteName =  strImgName_;
					ImgShow.MakePixelPerfect();
					
					//计算图片的大小
					Label_Content.text = " ";
					Vector2 vecTemp2 = FTFunctionClass.ComputeLabelSize(Label_Content.transform);
					curFontHeight = (int)vecTemp2.y;
					
					// iItem is how many spaces span the sprite. Width 40 with space width 8 gives
					// iItem 5 and iNum 4, so the first loop adds five spaces and the second none.
					// Width 80 gives iItem 10 and iNum 7, so the loops add eight and then two.
					int iItem = (int)(ImgShow.transform.localScale.x/vecTemp2.x);
					
					int iNum = (iItem/2);
					iNum += 2;
					
					int itemWidth = 0;
					// Adds spaces while measuring. If the line would pass MaxWidth, a newline is
					// appended and itemWidth stays 0, so curPosX does not advance for this image.
					for(iPos = 0; iPos <= iNum; iPos++)
					{
						labelContent += " ";
						Label_Content.text = labelContent;
						if(labelContent.IndexOf("\n") >= 0)
						{
							lineCout++; 
							itemWidth = 0;
							iMaxLineWidth = 0;
							break;
						}
						
						Vector2 vecTemp_ = FTFunctionClass.ComputeLabelSize(Label_Content.transform);
						if(vecTemp_.x + curPosX >= MaxWidth)
						{
							lineCout++; 
							itemWidth = 0;
							iMaxLineWidth = 0;
							labelContent += '\n';
							break;
						}
						
						itemWidth = (int)vecTemp_.x;
					}
								
					for(int iNumItem = (iNum+1); iNumItem < iItem; iNumItem++)
					{
						labelContent += " ";
					}
					// itemWidth covers the text since the last break plus the padding, so the
					// recorded x is the right edge of the padding run; half the sprite width is
					// subtracted later to centre it there.
					curPosX += itemWidth;
					iMaxLineWidth += itemWidth;
					
					listUISprite.Add(ImgShow);
					listImgPosX.Add(curPosX);
					// The line index at this point decides the image's row.
					listImgPosY.Add(lineCout);
					
					listTempStr.Add(labelContent);
					showContnet+=labelContent;
				}
			}
			
			// Continues after the end marker, or stops if nothing follows it.
			iStart_GO = iEnd_1 + strEnd.Length;
			if(iStart_GO >= surplusContent.Length)
			{
				surplusContent = string.Empty;
				break;
			}
			
			surplusContent = surplusContent.Substring(iStart_GO, surplusContent.Length-iStart_GO);
		}
		
		Label_Content.text = showContnet;
		Vector2 vecTempLabelTotle = FTFunctionClass.ComputeLabelSize(Label_Content.transform);
		
		//计算显示文本起始坐标
		int startX = (int)Label_Content.transform.localPosition.x - (int)vecTempLabelTotle.x/2;
		// startX and startY are the top-left of the whole laid-out text, taking the label's local
		// position as its centre.
		int startY = (int)Label_Content.transform.localPosition.y + (int)vecTempLabelTotle.y/2;
		
		// Images on the last line are measured from that line's own left edge, found by centring
		// iMaxLineWidth.
		int endX = (int)Label_Content.transform.localPosition.x - iMaxLineWidth/2;
		
		
		int space = Label_Content.font.verticalSpacing;
		
		for(iPos_Pre = 0; iPos_Pre < listUISprite.Count; iPos_Pre++)
		{//设置图符坐标
			UISprite temImg = listUISprite[iPos_Pre];
			temImg.name = "img_"+iPos_Pre;
			// Parenting the clone beside the template puts it in the template's coordinate space.
			temImg.transform.parent = imgTemp.transform.parent;				
			temImg.MakePixelPerfect();
			
			int tempPosX = startX+listImgPosX[iPos_Pre]-(int)temImg.transform.localScale.x/2;
			if(listImgPosY[iPos_Pre] == lineCout)
			{
				tempPosX = endX + listImgPosX[iPos_Pre]-(int)temImg.transform.localScale.x/2;
				
			}
			
			// Row centre: one font height down per line index, shifted by the font's vertical
			// spacing and half a line.
			int tempPosY = startY - curFontHeight*listImgPosY[iPos_Pre]+space- curFontHeight/2;
			temImg.transform.localPosition = new Vector3(tempPosX, tempPosY, imgTemp.transform.localPosition.z);
			
			temImg.gameObject.SetActive(true);
		}
		
	}
	
	void clickBtnOk()
	{
		// When the pass-tip box is shown and ticked, the tip type goes to
		// GTDialogManager.SetDialogNoTip before the callback.
		if(bShowPassTip && boxPass.isChecked)
		{
			GTDialogManager.SetDialogNoTip(tipType);
		}
		
		// The callback receives this dialog and the action before the window closes.
		DealCallBackFun(Action.OK);
		CloseDialog();
	}
	
	void clickBtnCancle()
	{
		if(bShowPassTip && boxPass.isChecked)
		{
			GTDialogManager.SetDialogNoTip(tipType);
		}
		
		DealCallBackFun(Action.Cancel);
		CloseDialog();
	}
	
	void clickCloseBtn()
	{
		if(bShowPassTip && boxPass.isChecked)
		{
			GTDialogManager.SetDialogNoTip(tipType);
		}
		
		// The close button reports Action.None.
		DealCallBackFun(Action.None);
		CloseDialog();
	}
	
	void DealCallBackFun(Action action)
	{
		if(mCallback != null)
		{
			mCallback(this, action);
		}
	}
		
	void CloseDialog()
	{
		// Plays the close sound as a coroutine on this component, then passes this window by
		// reference to GTWindowManager.CloseWindow.
		StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
		GTWindow window = this;
		GTWindowManager.CloseWindow(ref window);
	}
	
	void ClickBtn_PassTip()
	{
	}
}
