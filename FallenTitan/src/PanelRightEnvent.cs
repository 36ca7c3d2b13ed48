/*
 * Fills a task detail panel from a GMTask and handles its buttons. ChangeTaskInfo is the entry
 * point: it stores the task, rebuilds the reward slots through AddAwardIcon, AddAwardGrid and
 * Change_BgMid, then writes the description, NPC name and title according to the task's state.
 * Awake wires the auto-path button to the scene's quick-task UI and re-applies a task stored
 * before it ran. Start fetches the task model and opens the local database that the NPC lookups
 * query. OnButtonClick uses the stored m_select_id and m_select_task to send accept or commit
 * requests or to start auto-pathing, and ButtonIcon opens an item dialog for a clicked reward.
 */
using System.Collections; using System.Collections.Generic; using UnityEngine; using PBMessage; using FallenTitan; public class PanelRightEnvent:MonoBehaviour { private TaskModel m_task_model=null; private long m_select_id; private uint m_select_state; private GMTask m_select_task=null; private GameObject m_award; private GameObject m_award_icon; private readonly int MaxColumnNum=5; private readonly int RowInterval=10; private readonly int ColumnInterval=10; private Dictionary<string,string>colordict; private void Awake(){
// When the scene has no "ui" child nothing is wired here; ChangeTaskInfo sets the listener again
// later from MainManage.
GTScene scene=ZalveFen.GTSceneManager.GetManager().GetCurrentScene(); Transform uiroot=scene.transform.FindChild("ui"); if(uiroot!=null){ Transform findAuto=transform.FindChild("Group/Btn/Button_Auto"); if(findAuto!=null){ m_auto_find=findAuto.GetComponent<Main_Task>(); if(m_auto_find!=null){
m_auto_find.main_listen=uiroot.GetComponent<TaskQuickUI>();
}else{
Helper.LogError("can not find the main_task");
} }
}
// If ChangeTaskInfo ran before Awake, for example while the panel was inactive, the stored task is
// shown again now that m_auto_find is wired.
if(m_select_task!=null)ChangeTaskInfo(m_select_task); }
/// <summary>
/// m_task_model is fetched here, not in Awake, so button clicks before Start find it null and skip
/// their requests.
/// </summary>
private Transform panel=null; private SpringPanel spring=null; private Main_Task m_auto_find=null; private static Dictionary<string,int>ut=null; void Start(){ m_task_model=ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Task)as TaskModel; InitColor(); LocalConifg.getInstance().open("game.db"); } private void InitColor(){ colordict=new Dictionary<string,string>(); if(colordict==null)return;
// Maps the tag words used in task texts to NGUI hex colour tags; Add throws on a duplicate key, so
// this only works because InitColor builds a new dictionary each time.
colordict.Add("[white]","[FFFFFF]");
colordict.Add("[yellow]","[FFFF00]");
colordict.Add("[green]","[00FF33]");
colordict.Add("[red]","[990033]");
colordict.Add("[blue]","[00F0FF]");
colordict.Add("[orange]","[EF7139]");
colordict.Add("[purple]","[C832FF]");
}
/// <summary>
/// InitColor runs on every conversion, so the table exists even if Start has not run yet.
/// </summary>
private string addcolorToString(string targetString){ InitColor();
// Each tag is replaced wherever it occurs; for example "[red]Boss[/]" becomes "[990033]Boss[/]"
// here and "[990033]Boss[-]" after the closing-tag step.
foreach(KeyValuePair<string,string>kvp in colordict){ bool ishave=targetString.Contains(kvp.Key); if(ishave)targetString=targetString.Replace(kvp.Key,kvp.Value); }
targetString=targetString.Replace("[/]","[-]"); return targetString; }
/// <summary>
/// Main_Task gets the task and listener before the null check, so a null task also clears the auto
/// button's task.
/// </summary>
public void ChangeTaskInfo(GMTask task){ if(m_auto_find!=null){ m_auto_find.task=task; m_auto_find.main_listen=MainManage.GetInstance().Main_Listen; }
// AddAwardIcon runs after the null check, so a null task returns before the reward
// list is read.
UtilityDialogFactory.CloswAllDialog(); m_select_task=task; if(task==null)return; AddAwardIcon(task);
// The id and state are kept for OnButtonClick and UpdateTaskState, which act on the last task
// shown.
m_select_id=task.m_GMID; m_select_state=task.m_State; Transform trans=null; trans=transform.Find("Group/Panel Clip/Table/reward0"); if(trans!=null)m_award=trans.gameObject; trans=transform.Find("Group/Panel Clip/Table/reward0/info");
if(trans!=null)m_award_icon=trans.gameObject;
// The Button_Auto Label and Background children must exist, since GetComponent is called on the
// lookup result without a check.
UILabel buttonText=transform.FindChild("Group/Btn/Button_Auto/Label").GetComponent<UILabel>();
UISprite background=transform.FindChild("Group/Btn/Button_Auto/Background").GetComponent<UISprite>();
// Stays empty unless the task is untaken, so only untaken tasks show a level requirement in the
// title.
string level_limite=string.Empty;
// Untaken and completed tasks show m_Describle2, accepted ones m_TaskGoal; any other state leaves
// the previous description, flag and button as they were.
switch((Task_State)task.m_State){ case Task_State.No_Accept: ChangeLabelText("Group/Panel Clip/descripe",addcolorToString(task.m_Describle2));
transform.Find("Group/1Title/flag").gameObject.SetActive(false);
level_limite=string.Format(Localization.Localize("task lvlimite"),task.m_LVNeed);
if(buttonText!=null&&background!=null){ buttonText.text=Localization.Localize("task sendnow");
FTFunctionClass.ChangeSpriteColor(background.transform,true); }
break; case Task_State.Has_Accepted: ChangeLabelText("Group/Panel Clip/descripe",addcolorToString(task.m_TaskGoal));
transform.Find("Group/1Title/flag").gameObject.SetActive(false);
if(buttonText!=null&&background!=null){ FTFunctionClass.ChangeSpriteColor(background.transform,false);
buttonText.text=Localization.Localize("task sendnow"); }
break; case Task_State.Accomplished: ChangeLabelText("Group/Panel Clip/descripe",addcolorToString(task.m_Describle2));
// The title flag is shown only for completed tasks.
transform.Find("Group/1Title/flag").gameObject.SetActive(true);
if(buttonText!=null&&background!=null){ FTFunctionClass.ChangeSpriteColor(background.transform,false);
buttonText.text=Localization.Localize("task complete"); }
break; }
// close is called on each returned item without a check, so each NPC lookup must set it through
// the ref argument.
if(LocalConifg.getInstance()!=null){ localItem item=null;
string sql="SELECT * FROM type_npc WHERE npcid ="+task.m_AcceptNPC+";";
string taskavlablenpcname=FallenTitan.FTFunctionClass.ReadLocalTableStr(sql,ref item,"npcname"); item.close();
localItem commitNpcItem=null; sql="SELECT * FROM type_npc WHERE npcid ="+task.m_CommitNPC+";";
string taskccommitname=FallenTitan.FTFunctionClass.ReadLocalTableStr(sql,ref commitNpcItem,"npcname");
commitNpcItem.close();
ChangeLabelText("Group/Panel Clip/tasknpc",Localization.Localize("task npc"));
// The accepting NPC's name is preferred; the committing NPC is shown only when that name comes
// back empty.
if(taskavlablenpcname!=string.Empty){ ChangeLabelText("Group/Panel Clip/npc",taskavlablenpcname); }else{ ChangeLabelText("Group/Panel Clip/npc",taskccommitname); } }
string taskclasstype=null;
// Built from the open bracket text, the category name, the close bracket text and the task name;
// category 2, for example, uses the key "taskClassName txt 2".
taskclasstype=Localization.Localize("kuang 0")+Localization.Localize("taskClassName txt "+task.m_Category)+Localization.Localize("kuang 1")+task.m_Name;
ChangeLabelText("Group/1Title/Label_Name",taskclasstype+level_limite);
ChangeLabelText("Group/Panel Clip/condition",Localization.Localize("task condition"));
ChangeLabelText("Group/Panel Clip/Table/reward1/Label",Localization.Localize("task reward"));
} private void ChangeConditionText(string text){ if(text!=string.Empty)ChangeLabelText("Group/Panel Clip/conditionText",text);
else ChangeLabelText("Group/Panel Clip/conditionText",m_select_task.m_drama); }
/// <summary>
/// Wraps the required level in red tags when it is above the player's level: need 30 at level 25
/// gives "[990033]30[-]", need 20 gives "20".
/// </summary>
private string GetPlayerLevel(GMTask task){ int level=FallenTitan.FTPlayerLocal.roleInfo.m_Level; if(task.m_LVNeed>level)return "[990033]"+task.m_LVNeed.ToString()+"[-]";
else return task.m_LVNeed.ToString();
}
/// <summary>
/// The sprite name is "txt" plus the last shown task's numeric state, so state 2 gives "txt2".
/// </summary>
private void UpdateTaskState(GameObject obj){ string str="txt"+m_select_state; ChangeSpriteByObj(obj,str); }
/// <summary>
/// A missing child or UILabel makes it return null without changing anything; the int overload
/// below behaves the same.
/// </summary>
private UILabel ChangeLabelText(string path,string txt){ Transform trans=this.transform.Find(path); if(trans==null)return null;
UILabel label=trans.GetComponent<UILabel>();
if(label==null)return null;
label.text=txt; return label; }
private UILabel ChangeLabelText(string path,int txt){ Transform trans=this.transform.Find(path); if(trans==null)return null;
UILabel label=trans.GetComponent<UILabel>();
if(label==null)return null;
label.text=txt.ToString(); return label; }
private string GetLabelText(string path){ Transform trans=this.transform.Find(path); if(trans==null)return string.Empty;
UILabel label=trans.GetComponent<UILabel>();
if(label==null)return string.Empty;
return label.text; }
/// <summary>
/// Also activates the sprite's object and resizes it to its source size.
/// </summary>
private void ChangeSprite(string path,string name){ Transform trans=this.transform.Find(path); if(trans==null)return;
UISprite sprite=trans.GetComponent<UISprite>();
if(sprite==null)return;
sprite.spriteName=name; sprite.MakePixelPerfect(); sprite.gameObject.SetActive(true);
}
/// <summary>
/// Looks only at a child named "Sprite" of obj, not at obj itself.
/// </summary>
private void ChangeSpriteByObj(GameObject obj,string name){ if(obj==null)return;
Transform trans=obj.transform.Find("Sprite"); if(trans==null)return;
UISprite sprite=trans.GetComponent<UISprite>();
if(sprite==null)return;
sprite.spriteName=name; sprite.MakePixelPerfect(); }
/// <summary>
/// Branches on the clicked object's name, so the buttons must keep these names.
/// </summary>
private void OnButtonClick(GameObject obj){ switch(obj.name){ case "Button_accept": PlayAudio(true);
if(m_task_model!=null)m_task_model.notifyfunction("SendAcceptTask",m_select_id);
// Commit also closes the NPC chat window found on the third parent up and hides this panel, but
// only when the model exists.
break; case "Button_complete":
StartCoroutine(AudioManager.singleton().playEff("uieffect/10044.mp3")); if(m_task_model!=null){ m_task_model.notifyfunction("SendCommitTask",m_select_id); FTWindowNPCChart Chart=gameObject.transform.parent.parent.parent.GetComponent<FTWindowNPCChart>();
if(Chart!=null)Chart.CloseWindow();
gameObject.SetActive(false); }
// For a task that is neither completed nor untaken, pathfinding is started and the dialogs and
// windows are closed; m_select_task must be set, as it is read without a check.
break; case "Button_Auto": if(m_select_task.m_State!=(uint)Task_State.Accomplished&&m_select_task.m_State!=(uint)Task_State.No_Accept){ Main_Task taskauto=obj.GetComponent<Main_Task>(); if(taskauto!=null) taskauto.FindPath=true;

StartCoroutine(AudioManager.singleton().playEff("uieffect/10019.mp3")); UtilityDialogFactory.CloswAllDialog(); ZalveFen.GTWindowManager.CloseFirstForwardWindow();
// A completed task is committed instead and pathfinding is switched off; an untaken task does
// nothing.
ZalveFen.GTWindowManager.closeWindow(gameObject); }else if(m_select_task.m_State==(uint)Task_State.Accomplished){ StartCoroutine(AudioManager.singleton().playEff("uieffect/10044.mp3"));

if(m_task_model!=null){ m_task_model.notifyfunction("SendCommitTask",m_select_id); FTWindowNPCChart Chart=gameObject.transform.parent.parent.parent.GetComponent<FTWindowNPCChart>();
if(Chart!=null)Chart.CloseWindow();

Main_Task taskauto=obj.GetComponent<Main_Task>(); if(taskauto!=null) taskauto.FindPath=false; } }else{ return; }
break; } }
private void AddAwardIcon(GMTask task){ if(m_award==null){ Transform trans=transform.Find("Group/Panel Clip/Table/reward0"); if(trans!=null)m_award=trans.gameObject; else return;
}
// With no item rewards reward0 is hidden, but AddAwardGrid still runs so old slots are cleared.
int num=task.m_FinishObject.Count; if(num==0){ m_award.SetActive(false);
}else{ m_award.SetActive(true); }
AddAwardGrid(num);
// Slot names match those AddAwardGrid creates: index 3 is "03", index 12 is "12". Entries with
// type id 0 leave their slot empty.
for(int i=0;i<num;++i){ uint id=task.m_FinishObject[i].m_ObjectTypeID; if(id!=0){ string name=string.Empty; if(i<10)name="0"+i;
else name=i.ToString();
Transform grid=m_award.transform.Find(name); if(grid!=null){ Transform icon=grid.transform.Find("icon");
// The click handler is added only when a texture loaded; renaming the icon to "icon_" plus the id
// lets ButtonIcon read the id back from the name.
if(icon!=null){ Texture texture=FTFunctionClass.ChangeTexture(icon,(int)id); if(texture!=null){ UIButtonMessage button=icon.gameObject.AddComponent<UIButtonMessage>();
icon.gameObject.AddComponent<BoxCollider>();
button.target=gameObject; button.functionName="ButtonIcon";
icon.gameObject.name="icon_"+id; } }
Type_Object dd=Local_Type_Object.getInstance().GetObj(id); if(dd!=null){ string id2=null;
// Names longer than four characters keep their first four plus "...", wrapped in the item's colour
// tag and closed with [-].
if(dd.m_name.Length>4)id2=Utility.GetEquipColor(dd.m_color)+dd.m_name.Substring(0,4)+"...[-]";
else id2=Utility.GetEquipColor(dd.m_color)+dd.m_name; FTFunctionClass.ChangeLabeText(grid.transform,"Label",id2);
FTFunctionClass.ChangeLabeText(grid.transform,"num",task.m_FinishObject[i].m_ObjectRepeat.ToString());
} } } } Change_BgMid(num,m_award);
// A zero amount shows the localized "no record 1" text instead of a number; experience below works
// the same way.
if(task.m_Money!=0){ UILabel label=transform.Find("Group/Panel Clip/Table/reward1/gold/Label").GetComponent<UILabel>();
if(label!=null)label.text=" x "+task.m_Money.ToString(); }else{ UILabel label=transform.Find("Group/Panel Clip/Table/reward1/gold/Label").GetComponent<UILabel>();
if(label!=null)label.text=" x "+Localization.Localize("no record 1"); }
if(task.m_EXP!=0){ UILabel label=transform.Find("Group/Panel Clip/Table/reward1/exp/Label").GetComponent<UILabel>();
if(label!=null)label.text=" x "+task.m_EXP.ToString(); }else{ UILabel label=transform.Find("Group/Panel Clip/Table/reward1/exp/Label").GetComponent<UILabel>();
if(label!=null)label.text=" x "+Localization.Localize("no record 1"); }
// Re-lays out the table rows after reward0 was shown, hidden or refilled.
Transform table=transform.Find("Group/Panel Clip/Table"); if(table!=null){ UITable Egrid=table.GetComponent<UITable>();
if(Egrid!=null)Egrid.Reposition(); }
} private void ClearGrid(int nums){ if(m_award==null)return;
string obname=string.Empty;
// Removes slots "00" up to the count of children before new ones are built, so slots left from
// an earlier task with more rewards than nums are removed too.
for(int i=0,n=m_award.transform.childCount;i<n;++i){ if(i<10)obname="0"+i; else obname=i.ToString();
// DestroyImmediate frees the name at once, so AddObj can create a slot with the same name in the
// same frame.
Transform ob=m_award.transform.Find(obname); if(ob!=null)DestroyImmediate(ob.gameObject); }
} private void AddAwardGrid(int nums){ ClearGrid(nums);
// m_award_icon is the template whose local position is the grid's origin.
if(m_award_icon==null){ Transform trans=transform.Find("Group/Panel Clip/Table/reward0/info"); if(trans!=null)m_award_icon=trans.gameObject; else return;
}
// Slots fill rows of MaxColumnNum: index 7 is row 1, column 2, placed at x + 220 and y - 40 from
// the template. Change_BgMid later replaces these positions with a single row.
for(int i=0;i<nums;++i){ int NumRow=i/MaxColumnNum;
int NumColumn=i-NumRow*MaxColumnNum;
float posx=m_award_icon.transform.localPosition.x;
float posy=m_award_icon.transform.localPosition.y;
Vector3 pos=new Vector3(posx+(100f+ColumnInterval)*(NumColumn),posy+(-50f+RowInterval)*(NumRow),-1f);
string obname=string.Empty;
if(i<10)obname="0"+i;
else obname=i.ToString();
// ButtonIcon, on this same line, skips the five characters of "icon_" to get the item id and shows
// its goods dialog.
FTFunctionClass.AddObj(m_award,m_award_icon,pos,obname); } } private void ButtonIcon(GameObject obj){ int id=int.Parse(obj.name.Substring(5)); UtilityDialogFactory.pos=new Vector3(0,-20,0); UtilityDialogFactory.ShowGoodsDialog((uint)id,1,null,false);
}
/// <summary>
/// If this method is scheduled with Invoke, the CancelInvoke at the end stops further calls only
/// once the button was found; the early returns leave the schedule in place.
/// </summary>
private void ChangeimageButt(){ string path="ui_scene_role_info_material"; GameObject test=GameObject.Find(path); if(test==null)return;
path="Camera/Anchor/Panel out_details/button_row/Image Button buy";
// The Find must succeed, because .gameObject is read before the null check.
test=test.transform.Find(path).gameObject; if(test==null)return;
test.transform.GetComponent<BoxCollider>().center=new Vector3(-3,1,-6); FTFunctionClass.ChangeImageBackSprite(test.transform.Find("Sprite (1_0037_----)"),transform.Find("Group/icon_dialogbuttonOk"));
CancelInvoke("ChangeimageButt"); }
/// <summary>
/// Maps the dialog's buy button to CloseDialog, which closes the material property dialog.
/// </summary>
private Dictionary<FunctionButton,EventHandler>InitDownDialogBtn(){ Dictionary<FunctionButton,EventHandler>events=new Dictionary<FunctionButton,EventHandler>(); events.Add(FunctionButton.buyBtn,new EventHandler(CloseDialog));
return events;
}
private void CloseDialog(GameObject obj){ ShowMaterialProperyDialog.getInstance().close(); }
/// <summary>
/// Gives the reward table's SpringPanel a fixed target and enables it, so the table slides to that
/// position.
/// </summary>
private void CheckSpringPanel(){ panel=transform.Find("Group/Panel Clip/Table"); if(panel==null)return;
spring=panel.GetComponent<SpringPanel>();
if(spring==null)return;
spring.target=new Vector3(0,-91.49002f,-6.1f); spring.enabled=true; }
/// <summary>
/// Places slot i at x = 63.12 + 110*i with y and z zero, so slot 3 lands at 393.12; slots are
/// looked up on m_award rather than the award parameter.
/// </summary>
private void Change_BgMid(int num,GameObject award){ for(int i=0;i!=num;++i){ string name=string.Empty;
if(i<10)name="0"+i;
else name=i.ToString();
Transform grid=m_award.transform.Find(name); if(grid!=null)grid.localPosition=new Vector3(63.12f+(i*110),0,0); } }
/// <summary>
/// Each sound runs as a coroutine on this component, so it stops if this object is deactivated.
/// </summary>
private void PlayAudio(bool isOpen){ if(isOpen)StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
else StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3")); }
}
