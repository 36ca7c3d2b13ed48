/*
 * Shows one row per reinforceable attribute, sends upgrade and cooldown-clear requests through the
 * smithy model, and redraws rows when the models call back. Start registers this object under four
 * smithy names and one shortage name, which match the private handlers below; it reads the
 * material count, then builds rows from SmithyManager's dictionary through ReturnAllProp and
 * InitPropView. Each row is a clone of the "item" template under "right", named by its attribute
 * index and carrying a PropReinforceItem that holds its PropertyReinforce. Later refreshes find
 * rows by that name or by walking the children. Holding a button sets press state that Update
 * turns into repeated upgrade requests.
 */
using UnityEngine;
using ZalveFen;
using System.Collections.Generic;
using FallenTitan;

public class UI_Practice : MonoBehaviour
{
		/// <summary>
		/// Smithy model: it receives the view registrations and sends the upgrade requests.
		/// </summary>
		private Smithy_Model model;
		private BaseModel buyGoodModel;
		/// <summary>
		/// Set in Start before UpdateMaterial reads it; the bag count for this id becomes
		/// curMaterialNum, which every cost check and red/white cost colour compares against.
		/// </summary>
		private uint materialTypeId;//基质id
		private uint curMaterialNum;//当前材料数量
		private int profession;//职业
		/// <summary>
		/// Levels per stage, fixed at 5 in Start: level 7 is stage 2 with 2 of 5 pips filled.
		/// </summary>
		private int fullUpLevel;//满级时所需升级
		private string upLevelStr;
		
		private Transform panelTrans;
		private Transform rightTrans;//位置信息父物体

		private bool hasGuide;
		/// <summary>
		/// NG_SoulFrist if that guide is pending, else NG_SoulSecond; FinishGuide sets it to
		/// NG_MAX.
		/// </summary>
		private NewGuidelines guideIndex;
		//坚持点击
		public float clickInterval = 0.5f;//这中间点击无效
		/// <summary>
		/// Hold state: the held button, whether it is down, how long it has been held, and the
		/// timer between repeated requests.
		/// </summary>
		private GameObject pressUp;
		private bool isPressUp;
		private float pressUpTime;
		private float continuePressTime;

		/// <summary>
		/// realtimeSinceStartup of the last release that QuickClick accepted.
		/// </summary>
		private float clickTime;

		void Start ()
	    {
				materialTypeId = 1307130002;
				
				model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Smithy) as Smithy_Model;
				if (model != null)
				{
					model.RegisterViewObject("ReturnAllProp", gameObject);
					model.RegisterViewObject("UpdateOneReinforceProp", gameObject);
					model.RegisterViewObject("ReturnCDReinforceProp", gameObject);
					model.RegisterViewObject("CDReinforcePropFinish", gameObject);
				}

				buyGoodModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_shortage);
		        if (buyGoodModel != null)
		        {
		            buyGoodModel.RegisterViewObject("UpdateQuikBuyInfo", gameObject);
		        }

				profession = Utility.GetProfession();
				fullUpLevel = 5;

				// Every later label and row lookup is a path relative to this panel, so it must be
				// found first.
				panelTrans = transform.Find("Camera/Anchor/Panel");
				LocalConifg.getInstance().open ("game.db");
				FTFunctionClass.ChangeLabeText (panelTrans, "bk/title", Localization.Localize ("work out soul"));
				// Child named after the profession number, e.g. profession 3 gives "left/3"; it is
				// shown only if it exists.
				Transform selfPro = panelTrans.Find(profession.ToString ().Insert (0, "left/"));
				if (selfPro != null)
				{
					selfPro.gameObject.SetActive (true);
				}
				FTFunctionClass.ChangeLabeText (panelTrans, "left/Label", Localization.Localize ("soul upgrade level2"));
				upLevelStr = Localization.Localize ("up level after");
				UpdateMaterial ();

				// The second guide is checked only when the first is not pending.
				guideIndex = NewGuidelines.NG_SoulFrist;
				hasGuide = Guide_Model.GetHasGuide (guideIndex);
				if (!hasGuide)
				{
					guideIndex = NewGuidelines.NG_SoulSecond;
					hasGuide = Guide_Model.GetHasGuide (guideIndex);
				}
				// Runs last because InitPropView reads upLevelStr, curMaterialNum and the guide
				// flags set above.
				ReturnAllProp ();
		}
	
		void Update ()
	    {
				// After more than 1 s of holding, each 0.1 s of accumulated frame time sends one
				// upgrade request. At 30 fps four frames (about 0.133 s) pass per request, because
				// the timer resets to 0 and drops the overshoot.
				if (isPressUp && pressUp != null)
				{
					pressUpTime += Time.deltaTime;
					if (pressUpTime > 1)
					{
						continuePressTime += Time.deltaTime;
						if (continuePressTime >= 0.1f)//换成每秒请求的频率
						{
							continuePressTime = 0;
							ClickReinforce (pressUp);
						}
					}
				}
		}
	
		void OnDestroy ()
	    {
				if (model != null)
				{
					// The smithy registrations are removed by object; the shortage registration is
					// removed by name.
					model.UngisterViewObject (gameObject);
				}
				if(buyGoodModel != null)
		        {
		            buyGoodModel.UngisterViewObject( "UpdateQuikBuyInfo", gameObject);
		        }
				// Passes false once FinishGuide has run.
				NewGuidanceManage.GetInterface ().notifyDisplayEffect (SYSTEM_UNLOCK_LIST.NPG_PROPERTYINSTENSIFY, hasGuide);
				Wait.stopWait ("send");
		}
		
		/// <summary>
	    /// 初始化显示
	    /// </summary>
	    /// <param name="dic"></param>
	    private void InitPropView(Dictionary<int, PropertyReinforce> dic)
		{
				// With no data, no rows are built and no guide is shown.
				if (dic == null || dic.Count == 0)
				{
					return;
				}

				rightTrans = panelTrans.Find ("right");
				// Captions are set on the template once, so every clone made from it inherits
				// them.
				Transform temp = panelTrans.Find ("item");
				FTFunctionClass.ChangeLabeText (temp, "Button/Sprite (up)", Localization.Localize ("soul upgrade level"));
				FTFunctionClass.ChangeLabeText (temp, "consume/Label (speed)", Localization.Localize ("property reinforce up speed"));
				FTFunctionClass.ChangeLabeText (temp, "consume/Label (up)", Localization.Localize ("property reinforce up level"));

				// The enumerator is advanced once per entry, so rows follow the dictionary's
				// enumeration order.
				Dictionary<int, PropertyReinforce>.Enumerator em = dic.GetEnumerator ();
				for (int i = 0; i < dic.Count; ++i)
				{
					em.MoveNext ();
					KeyValuePair<int, PropertyReinforce> pProp = em.Current;
					// A row shown already (the attributes sent again, as on a connection taken up
					// after a drop) is shown anew in place.
					Transform obj = rightTrans.Find (pProp.Value.index.ToString ());
					if (obj == null)
					{
						// A new clone is moved down 105 units per position, e.g. the third entry
						// (i = 2) sits 210 below the template's position.
						obj = MathOperation.Clone (temp, rightTrans).transform;
						obj.localPosition -= (float)(105 * i) * Vector3.up;
					}
					// Fills the attribute's fields from the local table before they are read
					// below.
					Smithy_LocalTable.GetPlayerReinfoeceProp(pProp.Value, profession);//刷新玩家加成数据配置
					PropertyReinforce pr = pProp.Value;
					// Named by index so CDReinforcePropFinish and a later rebuild can find this
					// row with rightTrans.Find.
					obj.name = pr.index.ToString ();
					if (pr.name == null)
					{
						// Fallback name is localized from the key "enFightAttribute <index>" and
						// stored on the attribute for later redraws.
						pr.name = Localization.Localize (pr.index.ToString ().Insert(0, "enFightAttribute "));
					}
					PropReinforceItem obPri = obj.GetComponent<PropReinforceItem>();
					if (obPri == null)
					{
						obPri = obj.gameObject.AddComponent<PropReinforceItem>();
					}
					obPri.PR = pr;
					obPri.timeLabel = obj.Find ("Button/time/Label").GetComponent<UILabel> ();
					//数据
					UILabel propName = FTFunctionClass.ChangeLabeText (obj, "prop/Label (name)", "+".Insert(0, pr.name));
					// Places the value label at the right edge of the name text, so the value
					// follows a name of any length.
					float offsetX = propName.transform.localPosition.x + Utility.ComputeLabelSize(propName).x;
					Transform trName = obj.Find ("prop/Label (value)");
					Vector3 vName = trName.localPosition;
					vName.x = offsetX;
					trName.localPosition = vName;
					
					// A cooldown running selects the view with the speed bar; otherwise the plain
					// stage view is used.
					bool isCdProp = pr.cdTime > 0;
					if (isCdProp)
					{
						//有可升级等级,可加速时间
						ShowOneProp (obj, pr);
					}
					else
					{
						//满级
						ShowOnePropNoCd(obj, pr);
					}
					//按钮
					ShowUpOrCDButton(obj, pr);
					//消耗描述
					ShowUpOrCDText(obj, isCdProp);
					//消耗
					ShowCost (obj, pr.consumeNum);
				}
				
				// The guide is shown only after the rows exist and is anchored to "SystemGuide/1".
				if (hasGuide)
				{
					Transform gobj = panelTrans.Find ("SystemGuide/1");
					GuideManage.GetInterface ().ShowGuide (guideIndex, gobj, Vector3.zero);
				}
		}

		private void ShowOneProp(Transform target, PropertyReinforce pr)
		{
				if (target == null || pr == null)
				{
					return;
				}
				// Level 7 gives remind 2 and stage (7-2)/5+1 = 2. Level 10 gives remind 0 and
				// stage 3 with the bar hidden; ShowOnePropNoCd shows that level as a full stage 2
				// instead.
				int remind = pr.level % fullUpLevel;//剩余等级
				int lab = (pr.level - remind) / fullUpLevel + 1;
				FTFunctionClass.ChangeLabeText (target, "Label (level)", lab.ToString ());
				//数据
				FTFunctionClass.ChangeLabeText (target, "prop/Label (value)", pr.value.ToString ());
				//升级加成
				FTFunctionClass.ChangeLabeText (target, "prop/Label (up)", (pr.nextValue - pr.value).ToString ().Insert(0, upLevelStr));
				//升级进度
				Transform progressBar = target.Find ("exp/1");//进度条
				if (remind == 0)
				{
					progressBar.gameObject.SetActive (false);
				}
				else if (remind > 0)
				{
					Vector3 tempScale = progressBar.localScale;
					// 66 units of x scale per filled pip, so 1 to 4 pips give 66 to 264.
					tempScale.x = remind * 66;//5个
					progressBar.localScale = tempScale;
					progressBar.gameObject.SetActive (true);
				}

				//升到满级就提高加速进度条
				if(pr.cdTime > 0)
				{
					// Puts the speed bar just past the filled pips: x = remind*66, which is 0 at a
					// stage boundary.
					Transform speedBar = target.Find ("exp/11");
					Vector3 tempPos = speedBar.localPosition;
					tempPos.x = remind * 66;
					speedBar.localPosition = tempPos;
					speedBar.gameObject.SetActive (true);
				}
		}

		private void ShowOnePropNoCd(Transform target, PropertyReinforce pr)
		{
			if (target == null || pr == null)
				{
					return;
				}
				int remind;
				// A nonzero multiple of 5 shows the finished stage full. Level 10 gives remind 5,
				// stage (10-5)/5+1 = 2 and a bar scale of 330. Level 0 shows stage 1 empty, and
				// level 7 shows stage 2 with 2 pips.
				if (pr.level == 0)
				{
					remind = 0;
				}
				else
				{
					int rem = pr.level % fullUpLevel;
					remind = (rem == 0) ? fullUpLevel : rem;
				}
				int lab = (pr.level - remind) / fullUpLevel + 1;
				FTFunctionClass.ChangeLabeText (target, "Label (level)", lab.ToString ());
				//数据
				FTFunctionClass.ChangeLabeText (target, "prop/Label (value)", pr.value.ToString ());
				//升级加成
				FTFunctionClass.ChangeLabeText (target, "prop/Label (up)", (pr.nextValue - pr.value).ToString ().Insert(0, upLevelStr));
				//进度
				Transform speedBar = target.Find ("exp/11");//加速条
				// This view never shows the speed bar.
				speedBar.gameObject.SetActive (false);
				Transform progressBar = target.Find ("exp/1");
				if (remind == 0)
				{
					progressBar.gameObject.SetActive (false);
				}
				else if (remind > 0)
				{
					Vector3 tempScale = progressBar.localScale;
					tempScale.x = remind * 66;//5个
					progressBar.localScale = tempScale;
					progressBar.gameObject.SetActive (true);
				}
		}

		private void ShowUpOrCDButton(Transform target, PropertyReinforce pr)
		{
				if (target == null || pr == null)
				{
					return;
				}
				Transform tempButton = target.Find ("Button");
				UIEventListener listener = UIEventListener.Get (tempButton.gameObject);
				Transform cdTime = tempButton.Find ("time");
				Transform upTime = tempButton.Find ("Sprite (up)");
				// During cooldown the button shows the timer and a click asks to clear the
				// cooldown; otherwise it shows the upgrade sprite and takes presses.
				if (pr.cdTime > 0)
				{
					upTime.gameObject.SetActive (false);
					cdTime.gameObject.SetActive (true);
					PropReinforceItem tempItem = target.GetComponent<PropReinforceItem> ();
					// The item's timer is started only if not already counting, so a redraw does
					// not restart it.
					if (!tempItem.NowTimeDown)
					{
						tempItem.StartTimer();
					}
					// If this button was held when its cooldown began, the hold is dropped so
					// Update stops sending upgrade requests for it.
					if (pressUp == tempButton.gameObject)
					{
						isPressUp = false;
						pressUp = null;
					}
					// Handlers are assigned, not added, so each button has just one active action.
					listener.onPress = null;
					listener.onClick = ClickSpeedCD;
				}
				else
				{
					cdTime.gameObject.SetActive (false);
					upTime.gameObject.SetActive (true);
					listener.onPress = PressReinforce;
					listener.onClick = null;
				}
		}
		
		private void ShowUpOrCDText(Transform target, bool isCd)
		{
				if (target == null)
				{
					return;
				}
				Transform tempSpeed = target.Find ("consume/Label (speed)");
				Transform tempUp = target.Find ("consume/Label (up)");
				if (isCd)
				{
					tempUp.gameObject.SetActive (false);
					tempSpeed.gameObject.SetActive (true);
				}
				else
				{
					tempSpeed.gameObject.SetActive (false);
					tempUp.gameObject.SetActive (true);
				}
		}

		private void ShowCost(Transform target, int costNum)
		{
				if (target == null)
				{
					return;
				}
				Transform temp = target.Find ("consume/item");
				Transform tempLabel = temp.Find ("Label");
				if (tempLabel != null)
				{
					UILabel label = tempLabel.GetComponent<UILabel> ();
					if (label != null)
					{
						// Red when the cost exceeds the material in the bag.
						label.color = (costNum > curMaterialNum) ? Color.red : Color.white;
						label.text = costNum.ToString ().Insert(0, "x");
					}
					float width = Utility.ComputeLabelSize(label).x;
					// Centres the cost inside 86 units: a label 30 wide puts the item at x = 28.
					// The y and z positions are reset to 0.
					temp.localPosition = (86 - width) / 2 * Vector3.right;
				}
		}
		
		/// <summary>
	    /// 成功/加速之后
	    /// </summary>
	    /// <param name="index"></param>
		private void RefreshAllProp(int index)
		{
				UI_PracticeEffect symEffect = null;
				// Finds the first row with a visible timer and takes its pulsing symbol, so a
				// redrawn row can copy its phase.
				for (int i = 0; i < rightTrans.childCount; ++i)
				{
					Transform tempTrans = rightTrans.GetChild (i);
					Transform symbolTrans = tempTrans.Find ("Button/time");
					if (symbolTrans != null && symbolTrans.gameObject.activeSelf)
					{
						symEffect = symbolTrans.Find ("symbol").GetComponent<UI_PracticeEffect>();
						break;
					}
				}

				for (int i = 0; i < rightTrans.childCount; ++i)
				{
					Transform obj = rightTrans.GetChild (i);
					PropReinforceItem item = obj.GetComponent<PropReinforceItem> ();
					PropertyReinforce pr = item.PR;
					if (pr.index == index)
					{
						// A level that is a positive multiple of 5 adds a clone of the "hunbian"
						// effect to the row.
						if (pr.level > 0 && pr.level % fullUpLevel == 0)
						{
							//初始显示条
							Transform temp = panelTrans.Find ("hunbian");
							MathOperation.Clone (temp, obj);
						}

						//刷新加速条
						Transform symbol = obj.Find ("Button/time/symbol");
						// Copies alpha and fade direction so the refreshed symbol pulses in step
						// with the one found above.
						if (symEffect != null)
						{
							UI_PracticeEffect curEffect = symbol.GetComponent<UI_PracticeEffect>();//上一个加速条
							curEffect.Set(symEffect);
						}
						ShowOneProp (obj, pr);
						ShowUpOrCDButton (obj, pr);
						ShowUpOrCDText (obj, pr.cdTime > 0);
					}
					//消耗数量
					ShowCost (obj, pr.consumeNum);
				}
		}

		private void RefreshAllPropNoCd(int index)
		{
				for (int i = 0; i < rightTrans.childCount; ++i)
				{
					Transform obj = rightTrans.GetChild (i);
					PropReinforceItem item = obj.GetComponent<PropReinforceItem> ();
					PropertyReinforce pr = item.PR;
					if (pr.index == index)
					{
						// Levels such as 6 or 11 are the first level of a new stage after at least
						// one full stage; level 1 is excluded by the first test.
						if (pr.level > fullUpLevel && pr.level % fullUpLevel == 1)//刚升满
						{
							//初始显示条
							Transform temp = panelTrans.Find ("hunbian");
							MathOperation.Clone (temp, obj);
						}
						ShowOnePropNoCd (obj, pr);
						ShowUpOrCDButton (obj, pr);
						ShowUpOrCDText (obj, pr.cdTime > 0);
					}
					
					//消耗数量
					ShowCost (obj, pr.consumeNum);
				}
		}
		
		private void RefreshAllPropCost()
		{
				for (int i = 0; i < rightTrans.childCount; ++i)
				{
					Transform obj = rightTrans.GetChild (i);
					PropReinforceItem item = obj.GetComponent<PropReinforceItem>();
					// Children without a PropReinforceItem are skipped.
					if (item != null)
					{
						PropertyReinforce pr = item.PR;
						ShowCost(obj, pr.consumeNum);
					}
				}
		}
		
		/// <summary>
	    /// 返回全部玩家当前强化数据&本地玩家强化数据
	    /// </summary>
	    private void ReturnAllProp()
		{
				Dictionary<int, PropertyReinforce> dicA = SmithyManager.GetInstance().PlayerReinforceDic;
				// Rows that already exist are redrawn in place rather than cloned again.
				InitPropView(dicA);
		}
		
		private void UpdateOneReinforceProp(PBMessage.GM_IntensifyAttribute_Result pdata)
		{
				if (pdata == null)
				{
					return;
				}
				// Results other than the three cases below are ignored.
				IntensifyAttributeResult result = (IntensifyAttributeResult)pdata.result;
				switch (result)
				{
						case IntensifyAttributeResult.INTENSIFYATTRIBUTE_STONENOTENOUGH:
							OpenGuidePanel();
						break;
						case IntensifyAttributeResult.INTENSIFYATTRIBUTE_MAXLEVEL:
							PromptMessage.GetInterface ().notifyOneEvent (Vector2.zero, Localization.Localize ("property reinforce error 1"));
						break;
						case IntensifyAttributeResult.INTENSIFYATTRIBUTE_SUCCESS:
						{
							// The count is refreshed first so the row redraw below colours costs
							// against the new amount.
							UpdateMaterial ();//材料要刷新num
							//播放升级特效(成功后播)
							FTSceneManager.GetManager().StartCoroutine(AudioManager.singleton().playEff("uieffect/10014.mp3", 1f));
							PropertyReinforce pr = SmithyManager.GetInstance().GetPlayerOneProp (pdata.index);
							if (pr != null)
							{//更新Table
								Smithy_LocalTable.GetPlayerReinfoeceProp (pr, profession);
							}
							RefreshAllPropNoCd (pdata.index);
							// The first guide ends on the first successful upgrade;
							// FinishOnePromote decides for the second.
							if (hasGuide && guideIndex == NewGuidelines.NG_SoulFrist)
							{
								FinishGuide ();
							}
							FinishOnePromote ();
						}
						break;
				}
		}
		
		private void ReturnCDReinforceProp(PBMessage.GM_IntensifyAttribute_CDToZero_Result pdata)
		{
				if (pdata == null)
				{
					return;
				}
				IntensifyAttributeResult result = (IntensifyAttributeResult)pdata.result;
				switch (result)
				{
						case IntensifyAttributeResult.INTENSIFYATTRIBUTE_STONENOTENOUGH:
							OpenGuidePanel();
						break;
						case IntensifyAttributeResult.INTENSIFYATTRIBUTE_CDTOZERO_SUCCESS:
						{
							UpdateMaterial ();//材料要刷新num
							PropertyReinforce pr = SmithyManager.GetInstance().GetPlayerOneProp(pdata.index);
							if (pr != null)
							{//更新Table
								Smithy_LocalTable.GetPlayerReinfoeceProp(pr, profession);
								// The row is redrawn only when the manager still holds the
								// attribute.
								RefreshAllPropNoCd (pr.index);
							}
						}
						break;
						default:
							// Any other result is shown as the localized text keyed by the enum
							// name.
							PromptMessage.GetInterface ().notifyOneEvent (Vector2.zero, Localization.Localize(result.ToString()));
						break;
				}
		}
		
		private void CDReinforcePropFinish(PropertyReinforce pr)
		{
				if (pr == null)
				{
					return;
				}
				Smithy_LocalTable.GetPlayerReinfoeceProp(pr, profession);
				// Found by the index name given in InitPropView; the row is redrawn in its
				// no-cooldown state.
				Transform oneProp = rightTrans.Find (pr.index.ToString ());
				ShowOnePropNoCd (oneProp, pr);
				ShowUpOrCDButton (oneProp, pr);
				ShowUpOrCDText (oneProp, (pr.cdTime > 0));
				ShowCost (oneProp, pr.consumeNum);
		}
		
		//UI响应效果---------------------------------------
		/// <summary>
	    /// 强化
	    /// </summary>
	    /// <param name="go"></param>
		private void ClickReinforce(GameObject go)
		{
				PropReinforceItem item = NGUITools.FindInParents<PropReinforceItem> (go);
				if (item != null)
				{
					PropertyReinforce pr = item.PR;
					// Caps the level at the role level times 5, e.g. 60 for role level 12.
					if (pr.level >= FTPlayerLocal.roleInfo.m_Level * fullUpLevel)
					{//满级
						PromptMessage.GetInterface ().notifyOneEvent (Vector3.zero, Localization.Localize ("property reinforce error 1"));
						return;
					}
					if (curMaterialNum < pr.consumeNum)
					{//材料不足
						// The dialog is opened only if it is not already open, so repeats from a
						// held button do not stack it.
						bool isOpened = GTWindowManager.GetWinState ("ui_dialog_Dialog_NotEnough");
						if (!isOpened)
						{
							OpenGuidePanel ();
						}
						return;
					}

					// Only sends the request; the row updates when UpdateOneReinforceProp is
					// called back.
					model.RequestReinPlayerOneProp (pr.index);//发送消息
				}
		}
		/// <summary>
	    /// 按住，强化
	    /// </summary>
	    /// <param name="go"></param>
	    /// <param name="isPressed"></param>
		private void PressReinforce(GameObject go, bool isPressed)
		{
				// Reset on both press and release, so each hold starts its repeat timing from
				// zero.
				continuePressTime = 0;
				if (isPressed)
				{
					pressUp = go;
					pressUpTime = 0;
					isPressUp = true;
				}
				else
				{
					isPressUp = false;
					// On release, a hold of up to 1 s sends one upgrade unless it came within
					// clickInterval of the last accepted release; longer holds already repeated in
					// Update. QuickClick runs first, so even a long hold's release updates
					// clickTime.
					if (!QuickClick())//快速点击
					{//这里控制点击速度
						if (pressUpTime <= 1)
						{
							ClickReinforce (go);
						}
					}
					pressUp = null;
				}
		}
		
		/// <summary>
	    /// 加速
	    /// </summary>
	    /// <param name="go"></param>
		private void ClickSpeedCD(GameObject go)
		{
				PropReinforceItem item = NGUITools.FindInParents<PropReinforceItem>(go);
				if (item != null)
				{
					PropertyReinforce pr = item.PR;
					if (curMaterialNum < pr.consumeNum)
					{//消耗不足
						// Unlike ClickReinforce, this opens the dialog without checking whether it
						// is already open.
						OpenGuidePanel ();
						return;
					}
					
					//消除CD时间
					model.notifyfunction ("RequestSpeedCD", pr.index);//发送消息
				}
		}
		
		private void UpdateQuikBuyInfo()
		{
				// After a quick buy the count is read again and every row's cost colour is
				// redrawn.
				UpdateMaterial();
				RefreshAllPropCost();
		}
		
		private void UpdateMaterial()
		{
				// Counts only the consumable bag.
				curMaterialNum = PlayerBagManager.getInstance().GetCountByIdAndBagType(materialTypeId, BagType.BT_Consumable);
				FTFunctionClass.ChangeLabeText (panelTrans, "bottom/1/Label", curMaterialNum.ToString ());
		}
		
		private void UpdateDiamond()
		{
				FTFunctionClass.ChangeLabeText (panelTrans, "bottom/2/Label", FTPlayerLocal.roleInfo.diamond.ToString ());
				FTFunctionClass.ChangeLabeText (panelTrans, "bottom/3/Label", FTPlayerLocal.roleInfo.diamond.ToString ());
		}

		/// <summary>
	    /// 判断属性已经全部满级
	    /// </summary>
		private bool PropArriveFullUp()
		{
				Dictionary<int, PropertyReinforce> dic = SmithyManager.GetInstance().PlayerReinforceDic;
				Dictionary<int, PropertyReinforce>.ValueCollection.Enumerator em = dic.Values.GetEnumerator();
				for (int i = 0; i < dic.Count; ++i)
				{
					em.MoveNext();
					PropertyReinforce pr = em.Current;
					// True only if every level is a positive multiple of 5; an empty dictionary
					// also gives true.
					if (pr.level < fullUpLevel || (pr.level % fullUpLevel) != 0)
					{
						return false;
					}
				}
				return true;
		}
		
		///<summary>
	    ///开启弹出政策
	    ///</summary>
		private void OpenGuidePanel()
		{
				GTWindow win = NGUITools.FindInParents <GTWindow>(gameObject);

				// Opened for the same id as materialTypeId, attached to the window this panel sits
				// in.
				GTDialogManager.OpenDialogSpecial (1307130002u,win);
		}

		/// <summary>
	    /// 改变显示的图标
	    /// </summary>
	    /// <param name="target"></param>
	    /// <param name="spName"></param>
		private void UpdateSprite(Transform target, string spName)
		{
				if (target == null)
				{
					return;
				}
				UISprite sp = target.GetComponent<UISprite>();
				if (sp == null)
				{
					return;
				}
				sp.spriteName = spName;
				// Resizes the sprite to its native size; a null target or a missing sprite leaves
				// nothing changed.
				sp.MakePixelPerfect();
		}

		private void ClickHelp(GameObject go)
		{
				//帮助面板
				HelpManager.GetInstance ().OpenHelpWindow (Help_Layer.Physique_System, GTWindow.WindowLayer.GrandsonWindow);
		}

		private void FinishOnePromote()
		{
				if (hasGuide && guideIndex == NewGuidelines.NG_SoulSecond)
				{
					// The second guide ends only once the task with type id 100000129 has reached
					// TST_END.
					PBMessage.GMTask task = TaskModel.m_task_data.GetTaskByTypeID (100000129);
					if (task != null && task.m_State == (uint)eTaskStateType.TST_END)
					{
						FinishGuide ();
					}
				}
		}

		private void FinishGuide()
		{
				NewGuidanceManage.GetInterface ().nofityFinishGuide (guideIndex);
				GuideManage.GetInterface ().CloseGuide (guideIndex);
				// After this neither guide branch matches again, and OnDestroy reports false.
				guideIndex = NewGuidelines.NG_MAX;
				hasGuide = false;
		}

		/// <summary>
	    /// 点击限制时间
	    /// </summary>
		private bool QuickClick()
		{
				// With clickInterval 0.5, releases at 10.0 and 10.3 leave the second ignored,
				// because clickTime is not updated; one at 10.6 is accepted.
				if (Time.realtimeSinceStartup - clickTime < clickInterval)
				{
					return true;//不处理点击
				}
				clickTime = Time.realtimeSinceStartup;
				return false;
		}
}
