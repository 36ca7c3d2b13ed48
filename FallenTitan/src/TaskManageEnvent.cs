/*
 * Drives a task list window: it reads task data from the task model, builds task rows by cloning
 * hidden template objects, and sends the selected task to a sibling "Panel Right" through
 * SendMessage. Awake registers this object with the model, requests data, and picks the starting
 * tab from the model's secondSystem. ReceiveData and ReceiveTaskResoult, whose names match those
 * registrations, take the model's updates, rebuild the rows and reselect a task. Clicks arrive
 * through OnButtonClick, which sets m_select_mode or the static m_select_id that FindTaskByGmid
 * reads. Red flags mark tasks in state 2, and main and branch tasks share one tab flag.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Diagnostics;
using System.Collections.Generic;

using Debug = Helper;
using FTFunctionClass = FallenTitan.FTFunctionClass;

/// <summary>
/// task resoult
/// </summary>
public class TaskResult
{
	/// <summary>
	/// Result code read by ReceiveTaskResoult: 2 is rewritten to 0 first, so both take the
	/// completion path there, while any other value only shows its localized tip.
	/// </summary>
	public uint m_byte;
	
	public long m_gmid;
}

/// <summary>
/// Unity component on the task window root; every lookup below uses fixed child paths under this
/// transform or its parent, so renaming scene objects breaks those lookups.
/// </summary>
public class TaskManageEnvent : MonoBehaviour {



	/// <summary>
	/// The model m_task
	/// </summary>
	private TaskModel m_task_model; 

	/// <summary>
	/// 3 kind tabl
	/// </summary>
	private enum Task_Mode
	{
		/// <summary>
		/// 所有可接任务
		/// </summary>
		All_Mode,
		
		/// <summary>
		/// 可完成的任务
		/// </summary>
		Accepted_Mode,
		
		/// <summary>
		/// 不能做的任务
		/// </summary>
		UnAcceped_Mode,
		
		/// <summary>
		/// none of them
		/// </summary>
		None_Mode

	};
	
	/// <summary>
	/// Tab categories whose integer values are cast to uint and used as keys into m_accepted_task
	/// and m_no_accepted_task, so Main is 0, Branch 1, Day 2, Special 6 and None 7.
	/// </summary>
	private enum Task_Type
	{
		
		Task_Main,	//主线
		
		Task_Branch,//支线
		
		Task_Day,//日常
		
		/// <summary>
		/// The explicit 6 also moves Task_None, which follows it, to 7.
		/// </summary>
		Task_Special = 6,
		
		Task_None	//wu
		
	};


	
	/// <summary>
	/// The select mode.
	/// </summary>
	private Task_Type m_select_mode = Task_Type.Task_Main;

	
	/// <summary>
	/// task data
	/// </summary>
	private TaskData m_data;
	
	/// <summary>
	/// my select task's id
	/// </summary>
	private static long m_select_id = 0;
	
	
	/// <summary>
	/// my select mode 's task
	/// </summary>
	private PBMessage.GMTask m_select_task = null;
	
	/// <summary>
	/// bigger panel
	/// </summary>
	private GameObject m_select_big_obj = null;
		
	/// <summary>
	/// my select task's obj [cliecked with true]
	/// </summary>
	private GameObject m_select_obj = null;


	

	
	/// <summary>
	/// Nothing fills m_data at this point except a ReceiveData call made during the SendData
	/// request, so without such a call showTotalTask finds no tasks and hides Panel Right, and
	/// SelectDefaultTask does nothing.
	/// </summary>
	void Awake()
	{
		

		m_task_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Task) as TaskModel;
		
		if(m_task_model!=null)
		{

			
			m_task_model.RegisterViewObject("ReceiveData",this.gameObject);
			m_task_model.RegisterViewObject("ReceiveTaskResoult",this.gameObject);
			m_task_model.notifyfunction("SendData",null);
			m_task_model.RegisterViewObject("FbCloseWIndow",this.gameObject);
		}

		
		// Sets m_select_mode and the checked tab before any rows are built, because showTotalTask
		// and SelectDefaultTask read m_select_mode.
		setChooseWhichTask(m_task_model.secondSystem);
		
		showTotalTask();

		
		SelectDefaultTask();
		
		showAllRedPoint();

		// Reset after use, so the next opening starts on the main tab unless secondSystem is set
		// again.
		m_task_model.secondSystem = SecondSystem.Task_Mainline;
		LocalConifg.getInstance().open ("game.db"); 

	}

	/// <summary>
	/// Counts OnActivate calls so that only the first one can select a default task.
	/// </summary>
	private int checknumber=0;

	/// <summary>
	/// Stores the new data, then rebuilds according to the message id. Every path ends in
	/// SelectDefaultTask, so Panel Right shows the first task of the current tab afterwards.
	/// </summary>
	void ReceiveData(TaskData taskdata  )
	{
		m_data = taskdata;
		
		GameMessage msg_id = (GameMessage)taskdata.msg_id;
		

		switch(msg_id)
		{
		case GameMessage.GM_ROLE_FINSH_TASK:
			
				// AddAllTask runs showTotalTask, which sets m_select_obj to the first new row, so
				// UpdateTaskState receives that row and not the one clicked earlier.
				AddAllTask();
				Transform find_panel_right = FTFunctionClass.SetVisible(transform.parent,"Panel Right",true);

				if(find_panel_right !=null)
				{
					find_panel_right.SendMessage("UpdateTaskState",m_select_obj);
				}

				break;
		case GameMessage.GM_ROLE_ACCEPT_TASK_RETURN:
				// Only a result of 0 changes the view; any other accept result leaves the list as
				// it was.
				if( m_data.m_task_result.m_byte == 0)
				{
					FTFunctionClass.SetVisible(transform.parent,"Panel Right",false);
					AddAllTask();
				}
				break;
		default:
			AddAllTask();
			break;
		}

		SelectDefaultTask();
	}

	/// <summary>
	/// Shows a localized tip for the result code; for example, code 2 becomes 0 and looks up the
	/// key "task resoult 0".
	/// </summary>
	void ReceiveTaskResoult(TaskResult resoult)
	{
		if(resoult == null)
			return ;

		if(resoult.m_byte == 2)
		{
			resoult.m_byte = 0;
		}

		string tip = "task resoult "+resoult.m_byte;
		tip = Localization.Localize(tip);
		PromptMessage.GetInterface().notifyOneEvent(Vector3.zero,tip);

		Transform find_panel_right = FTFunctionClass.SetVisible(transform.parent,"Panel Right",true);

		if(find_panel_right != null && resoult.m_byte == 0)
		{
			// State 2 is the value that turns on the row flag in showTotalTask and the red tab
			// flag in showAllRedPoint.
			m_select_task.m_State = 2;
			find_panel_right.SendMessage("ChangeTaskInfo",m_select_task);
			AddAllTask();
		}
	}

	/// <summary>
	/// Shows or hides the guide instance made by Fatherguide; does nothing before that instance
	/// exists.
	/// </summary>
	private void guideOnEnabled(bool result)
	{
		if( m_obj !=null )
		{
			m_obj.gameObject.SetActive( result );
		}
	}
	GameObject m_NewGuide;
	GameObject m_obj;
	private bool StartGuide=false;
	private long gmid;

	private int number =0;
	private bool Onenabled=true;




	private GameObject m_parent_save;
	NewGuidelines guideIndex;





	/// <summary>
	/// Remembers the parent only when result is true and no guide instance exists yet; later calls
	/// keep the first parent.
	/// </summary>
	void NewGuide(GameObject obj , bool result , GameObject m_parent)
	{
		if( result && m_obj == null )
		{
			m_parent_save = m_parent;
		}
		else
			return;
	}
	/// <summary>
	/// Set by Fatherguide so that Repostion builds the guide at most once.
	/// </summary>
	bool on_guide = false;//只执行一次


	/// <summary>
	/// Only the first call can act, and only if result is true; checknumber keeps counting on later
	/// calls.
	/// </summary>
	void OnActivate(bool result)
	{
		checknumber++;
		if( checknumber >1)
			return;
		if(result)
		{
			SelectDefaultTask();
		}
	}
	/// <summary>
	/// The tween's grandparent must carry the UITable that gets repositioned.
	/// </summary>
	void RepostionGrid(UITweener tween)
	{
		Transform find = tween.transform.parent.parent;
		UITable uiTable = find.GetComponent<UITable>();
		StartCoroutine( Repostion(uiTable) );
		
	}
	
	
	/// <summary>
	/// Counts matches while StartGuide is set: the guide is shown on even counts when Onenabled is
	/// true and hidden otherwise, so for example count 1 hides it and count 2 shows it.
	/// </summary>
	void GuidetrueOrfalse(GameObject obj)
	{


		if( StartGuide )
		{
			// Searched under obj's parent, so the row must sit at "Tween/task<gmid>" relative to
			// that parent.
			string find_name = "Tween/task"+ gmid.ToString() ;
			
			Transform temptransform = obj.transform.parent.Find( find_name);
			if(temptransform != null)
			{	
					number ++;
					if( number %2 ==0 && Onenabled )
					{
					
						guideOnEnabled(true);
					
					}
					else
					{
				
						guideOnEnabled(false);
					}
			}
		}

	}
	
	/// <summary>
	/// Repositions twice, one frame apart (yield return 0 waits a frame), so the layout settles
	/// once the rows have their sizes; the guide is built only after that.
	/// </summary>
	IEnumerator Repostion(UITable uitable)
	{
		for(int i =0; i<2;i++)
		{
			uitable.Reposition();
			yield return 0;
		}
		
		if( !on_guide)
			Fatherguide();
	}
	/// <summary>
	/// Clones the "guideplayer" template beside the remembered parent's great-grandparent. With a
	/// parent local y of 40, the guide sits at (150, -71), because 40 - 100 - 11 = -71.
	/// </summary>
	void Fatherguide()
	{

		if(m_parent_save != null)
		{
			on_guide = true;
			
			m_NewGuide = transform.Find("Anchor/Options/Page/guideplayer").gameObject;
			
			m_obj = GameObject.Instantiate(m_NewGuide) as GameObject;
			m_obj.transform.parent = m_parent_save.transform.parent.parent.parent;	
			m_obj.transform.localPosition = new Vector3(150,m_parent_save.transform.parent.transform.localPosition.y-100-11,0);
			m_obj.transform.localScale = Vector3.one;
			m_obj.name = "NewGuideTask";
			
			
			
			UILabel NewGuideText = m_obj.transform.Find("Object/Label").GetComponent<UILabel>();
			NewGuideText.text = Localization.Localize("task guide txt 0");
			
			m_obj.gameObject.SetActive(true);
		}
		else
			return;
	}


	/// <summary>
	/// A row checkbox named exactly "Checkbox" selects a task; any other name containing "Checkbox"
	/// is a tab button whose ninth character is its Task_Type digit.
	/// </summary>
	void OnButtonClick(GameObject obj)
	{

			PlayAudio(true);

			if(obj.name =="Checkbox")
			{
				Transform child = obj.transform.parent;

				m_select_obj = child.gameObject;

				// The GMID is read from the row name built in AddChildTask or showTotalTask.
				long gm_id = FTFunctionClass.GetCheckBoxGMId(m_select_obj.name);

				// Must be set before the Find below, because the FindTaskByGmid predicate compares
				// against this static field.
				m_select_id = gm_id;

				m_select_task = m_data.m_all_task.Find(FindTaskByGmid );
				



				Transform find_panel_right =FTFunctionClass.SetVisible(transform.parent,"Panel Right",true);


				if(find_panel_right != null)
				{
					find_panel_right.SendMessage("ChangeTaskInfo",m_select_task);

					find_panel_right.SendMessage("ChangeConditionText",m_data.GetTaskConditionById(gm_id,"[ff0000]","[1eff00]"));

					find_panel_right.SendMessage("CheckSpringPanel");

				}



				
			}
			else if(obj.name.Contains("Checkbox")  )
			{

				
				try
				{
					int select_mode =0;
					
					
					
					// The index-8 character follows "Checkbox"; for example, "Checkbox0Yellow"
					// gives 0 (Task_Main) and "Checkbox2Blue" gives 2 (Task_Day). A non-digit
					// raises FormatException, which is logged, and the refresh below still runs.
					select_mode = int.Parse(obj.name.Substring(8,1));

					m_select_mode =(Task_Type)select_mode;
					
	
					Transform find  = obj.transform.parent.Find("Page/Panel Blue/Panel Clip/Grid");

					RepostionTable(find);


					// 1 is Task_Branch; only that tab sends the click event to the model.
					if(select_mode ==1)
					{
						if(m_task_model!=null)
							m_task_model.SendTaskClickEventMsg();
					}
				}
				catch (System.FormatException formatError )
				{
					Debug.Log("cannot convert");
				}
				
				// Rebuilds for the tab now in m_select_mode and shows its first task.
				ClearTask();

				guideOnEnabled(true);

				showTotalTask();
				
				SelectDefaultTask();

			}
			
			
		
	}
	
	/// <summary>
	/// Selects a task from outside by GMID: it finds the category button whose name equals the
	/// type_copy name of the task's scene, opens it, and checks the matching row.
	/// </summary>
	public void SelectTaskByGMID(long task_gmid)
	{	
		m_select_id = task_gmid;
		
		m_select_task =  m_data.m_all_task.Find(FindTaskByGmid);
		

		Transform grid = this.transform.Find("Anchor/Options/Page/Panel Red/Panel Clip/Grid");
		

		localItem local_item = null;
		
		String btn_name = String.Empty;
		
		if( m_select_task != null&&grid != null)
		{
			queen[] all_button = grid.GetComponentsInChildren<queen >();
			
			foreach(queen task in all_button)
			{
				// The query depends only on the selected task, so each button is compared against
				// the same scene name.
				string sqler1 ="select name from type_copy where id ="+m_select_task.m_TaskSceneID;

				FTFunctionClass.ReadLocalTable(sqler1,ref local_item,"name");

				
				btn_name = local_item.getByColumnName("name",string.Empty);
				
				if(task.name.CompareTo(btn_name) == 0)
				{
					FTFunctionClass.SetButtonTween(task.transform,"Checkbox",true);
					
					grid =  task.transform.Find("Tween");
					
					if(grid != null)
					{
						Transform target_task = null;
						foreach(Transform row in grid)
						{
							// Row names end in "task_<GMID>", as built in AddChildTask; if several
							// rows match, the last one wins.
							if(row.name.EndsWith("task_"+task_gmid))
								target_task = row;
						}
						
						if(target_task != null)
						{
							FTFunctionClass.SetCheckBoxState(target_task,true);	//设置某个Checkbox的选中状态
							
							FTFunctionClass.SetButtonTween(target_task.gameObject,true);//点击checkbox对应的任务txt
							
							
							Transform find_panel_right = FTFunctionClass.SetVisible(base.transform.parent,"Panel Right",true);
							
							find_panel_right.SendMessage("ChangeTaskInfo",m_select_task);

							find_panel_right.SendMessage("ChangeConditionText",m_data.GetTaskConditionById(task_gmid,"[ff0000]","[1eff00]"));
						}
					}
					// Returns after the first button whose name matches, whether or not a row was
					// found.
					return;
				}
			}
		}
		
		if(local_item!=null)
		{
			local_item.close ();
		}

		return;
	}
	
	/// <summary>
	/// Records the pressed group button so ChangeSprite can find its "spread_press" sibling, then
	/// updates the guide and the arrow from the checkbox state.
	/// </summary>
	void ChangeSpriteObj(GameObject obj)
	{
		PlayAudio(true);
		m_select_big_obj = obj.transform.gameObject;

		GuidetrueOrfalse(obj);
		UICheckbox check_box = obj.GetComponent<UICheckbox>();
		
		ChangeSprite(check_box.isChecked);
		
		
	}
	
	
	/// <summary>
	/// Swaps the arrow sprite name by state; MakePixelPerfect resizes the sprite to the new image.
	/// </summary>
	void ChangeTrigonSprite(bool is_spread)
	{
		Transform target =  m_select_big_obj.transform.parent.Find("spread_press");
		
		if(target == null)
			return ;
		
		UISprite target_sprite = target.GetComponent<UISprite>();
		
		if(target_sprite == null)
			return ;
		

		if (!is_spread)	//如果只收起了自己这块，东西啥的不变，图标改变
		{
			
			target_sprite.spriteName = "spread_nor";
			
		}
		else
		{
			target_sprite.spriteName = "un_spread_press";
		}
		
		 target_sprite.MakePixelPerfect();
		
	}
	
	/// <summary>
	/// Shows expansion by rotating the arrow 90 degrees about z; collapsing restores "spread_nor"
	/// and a 0 rotation.
	/// </summary>
	void ChangeSprite(bool is_spread)
	{
		if(m_select_big_obj == null)
			return ;
		
		Transform target =  m_select_big_obj.transform.parent.Find("spread_press");
		
		if(target == null)
			return ;
		
		UISprite target_sprite = target.GetComponent<UISprite>();
		

		
		if(target_sprite != null)
		{
			if (is_spread == true)	//如果只收起了自己这块，东西啥的不变，图标改变
			{

				target_sprite.transform.localEulerAngles = new Vector3(0,0,90);

			}
			else
			{
				target_sprite.spriteName = "spread_nor";

				target_sprite.transform.localEulerAngles = new Vector3(0,0,0);

			}
		}
		else
		{
			
			return ;
		}
		
		
		
	}
	
	/// <summary>
	/// Predicate for List.Find. It reads the static m_select_id, so callers set that field first,
	/// and the field is shared by every instance of this class.
	/// </summary>
	public static bool FindTaskByGmid(PBMessage.GMTask task)
	{
		if(m_select_id == task.m_GMID)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Rebuilds the rows, then shows the first task of the current tab in Panel Right without the
	/// condition text.
	/// </summary>
	private void AddAllTask()
	{
		ClearTask();

		showTotalTask();

		Transform find_panel_right =FTFunctionClass.SetVisible(transform.parent,"Panel Right",true);


		List<PBMessage.GMTask> accepted_tasks = null;

		m_data.m_accepted_task.TryGetValue((uint)(int)m_select_mode,out accepted_tasks);

		// Compares a Task_Type with Task_Mode.All_Mode, whose value is 0, so this fallback to
		// not-yet-accepted tasks happens only on the Task_Main tab.
		if((int)m_select_mode == (int)Task_Mode.All_Mode && accepted_tasks == null)
		{
			m_data.m_no_accepted_task.TryGetValue((uint)(int)m_select_mode,out accepted_tasks);
		}

		if(accepted_tasks == null)
			return ;
		 

		m_select_task = accepted_tasks[0];

		find_panel_right.SendMessage("ChangeTaskInfo",m_select_task);
	}

	/// <summary>
	/// Removes built rows from the red, yellow and blue grids, including inactive ones, and keeps
	/// only the object named "Queen" that serves as the clone template.
	/// </summary>
	private void ClearTask()
	{

		string find_task_panel = "Anchor/Options/Page";

		string[] color_array = {"/Panel Red/","/Panel Yellow/","/Panel Blue/"};

		for(int i = 0;i<3;i++)
		{
			string real_find = find_task_panel + color_array[i]+ "Panel Clip/Grid";

			Transform target = transform.Find(real_find);



			if(target!=null)
			{
				queen[] obj_array = target.GetComponentsInChildren<queen >(true);


				
				foreach(queen my_obj in obj_array)
				{
					if(my_obj.name == "Queen")
						continue;

					// DestroyImmediate removes rows at once, so a rebuild in the same frame cannot
					// find old rows by path; Destroy would keep them until the frame ends.
					DestroyImmediate (my_obj.gameObject);


					
				}


			}
		}



	}
	
	/// <summary>
	/// Builds one category button per dictionary key for the given mode, then fills each button
	/// with task rows through SearchData.
	/// </summary>
	private void AddTask(Task_Mode mode)
	{
		string find_task_panel = "Anchor/Options/Page";

		string color = String.Empty;

		List<object> all_tasks = new List<object>();

		 //show them by Tablayout
		switch(mode)
		{
		case Task_Mode.All_Mode:
			color = "/Panel Red/";

			foreach(uint id in m_data.m_scene_task.Keys)
			{
				all_tasks.Add(id);
			}
			break;
		case Task_Mode.Accepted_Mode:
			color = "/Panel Yellow/";

			foreach(uint id in m_data.m_accepted_task.Keys)
			{
				all_tasks.Add(id);
			}
			break;
		case Task_Mode.UnAcceped_Mode:
			color = "/Panel Blue/";
			
			foreach(uint id in m_data.m_no_accepted_task.Keys)
			{
				all_tasks.Add(id);
			}
			break;
		}



		string grid = "Panel Clip/Grid";
		
		Transform find = transform.Find(find_task_panel + color + grid);

		if(find != null)
		{
			Transform clone = find.Find("Queen");

			if(clone == null)
				return ;
			
			localItem item_by_name = null;

			//add
			for(int i = 0; i < all_tasks.Count;i++)	//tablayout中消息数量
			{
				object key = all_tasks[i];

				string btn_name = String.Empty;
				
				// In All_Mode the keys are scene ids named from the type_copy table; other modes
				// use keys that map to localized "task txt <id>" strings.
				if((int)mode == (int)Task_Mode.All_Mode)
				{
					string sqler1 ="select name from type_copy where id = "+key;
					
					FTFunctionClass.ReadLocalTableStr(sqler1,ref item_by_name,"name");
					
					if(item_by_name!=null)
					{						
						btn_name = item_by_name.getByColumnName("name",string.Empty);
					}
				}
				else
				{
					uint text_id = (uint)key;

					string txt = "task txt "+text_id;
					btn_name = Localization.Localize(txt);
				}
				
				
				GameObject my_clone =  GameObject.Instantiate(clone.gameObject) as GameObject;
				Vector3 scale = clone.localScale;
				my_clone.transform.parent = find;
				my_clone.transform.localScale = scale;
				my_clone.SetActive(true);
				my_clone.transform.localPosition = Vector3.zero;
				// SearchData later finds this button by the same name, so both must compute
				// btn_name the same way.
				my_clone.name = btn_name;
				
				FTFunctionClass.ChangeLabeText(find,btn_name+"/Checkbox/Label",btn_name);



			}
			
			if(item_by_name != null)
			item_by_name.close ();


		}

		SearchData(mode);


		RepostionTable(find);
	}
	
	/// <summary>
	/// Stops any SpringPanel motion on the parent before repositioning, so the spring does not keep
	/// moving the list after the table is laid out.
	/// </summary>
	private void RepostionTable(Transform find)
	{

		UITable str  = find.GetComponent<UITable>();

		if(str == null)
			return ;
			
		SpringPanel spring_panel = find.parent.GetComponent<SpringPanel>();
		if(spring_panel!=null)
			spring_panel.enabled = false;

		str.Reposition();
	}
	
	/// <summary>
	/// Repeats AddTask's key and name lookup, then clones one row per task under each button's
	/// "Tween" from its "Checkbox" template; a missing key yields an empty list.
	/// </summary>
	private void SearchData(Task_Mode mode)
	{
		string find_task_panel = "Anchor/Options/Page";
		
		string color = String.Empty;
		
		List<object> all_tasks = new List<object>();
		
		//show them by Tablayout
		switch(mode)
		{
		case Task_Mode.All_Mode:
			color = "/Panel Red/";
			
			foreach( uint id in m_data.m_scene_task.Keys)
			{
				all_tasks.Add(id);
			}
			break;
		case Task_Mode.Accepted_Mode:
			color = "/Panel Yellow/";
			
			foreach(uint id in m_data.m_accepted_task.Keys)
			{
				all_tasks.Add(id);
			}
			break;
		case Task_Mode.UnAcceped_Mode:
			color = "/Panel Blue/";
			
			foreach(uint id in m_data.m_no_accepted_task.Keys)
			{
				all_tasks.Add(id);
			}
			break;
		}
		
		//add
		localItem localitem = null;
		
		
		for(int i = 0; i < all_tasks.Count;i++)
		{
			List<PBMessage.GMTask> tasks = null;

			object key = all_tasks[i];
			
			string btn_name = String.Empty;
			
			uint index = 0;
			
			if((int)mode == (int)Task_Mode.All_Mode)
			{

				index = (uint)key;

				string sqler1 ="select name from type_copy where id =" + index;
					
				FTFunctionClass.ReadLocalTableStr(sqler1,ref localitem,"name");


				if(localitem != null)
				{						
					btn_name = localitem.getByColumnName("name",string.Empty);
				}


				m_data.m_scene_task.TryGetValue(index,out tasks);


				if(tasks ==null)
				{
					tasks =new List<PBMessage.GMTask>();
				}
				
			}
			else
			{
				uint TaskTextid = (uint)key;
				
				string txt = "task txt "+TaskTextid;
				btn_name = Localization.Localize(txt);
				
				if(mode == Task_Mode.Accepted_Mode)
				{

					
					m_data.m_accepted_task.TryGetValue(TaskTextid,out tasks);

					if(tasks ==null)
					{
						tasks =new List<PBMessage.GMTask>();
					}

				}
				else
				{

					m_data.m_no_accepted_task.TryGetValue(TaskTextid,out tasks);

					if(tasks ==null)
					{
						tasks =new List<PBMessage.GMTask>();
					}

				}
				
			}


			string real_find = "Panel Clip/Grid/"+btn_name+"/Tween/Checkbox";
			
			Transform find = transform.Find(find_task_panel + color + real_find);
			
			// A missing button ends the whole method, so keys after it get no rows.
			if(find == null)
				return ;

			
			foreach(PBMessage.GMTask task in tasks)
			{
				AddChildTask(find.parent,find,task);
			}

		
			UIGrid grid_panel = find.parent.GetComponent<UIGrid>();
			grid_panel.Reposition();
		}
	}
	
	/// <summary>
	/// Closes the enclosing GTWindow through the window manager, if one exists among the parents.
	/// </summary>
	void FbCloseWIndow()
	{
		GTWindow gtwindow = NGUITools.FindInParents<GTWindow>(this.gameObject);
		if(gtwindow != null)ZalveFen.GTWindowManager.CloseWindow(ref gtwindow);
	}

	/// <summary>
	/// Clones the template row under parent and names it from "lv", the level passed through
	/// AddStrNull, then "task_&lt;GMID&gt;".
	/// </summary>
	private void AddChildTask(Transform parent,Transform clone,PBMessage.GMTask task)
	{
		if(parent==null || clone==null || task==null)
			return ;
		
		Vector3 scale = clone.localScale;
		GameObject my_clone =  GameObject.Instantiate(clone.gameObject) as GameObject;
		my_clone.transform.parent = parent;

		my_clone.transform.localPosition = Vector3.zero;
		my_clone.transform.localScale = scale;

		//加是不是一级任务
		string level_name = "lv";
		FTFunctionClass.AddStrNull(ref level_name ,(int)task.m_LVNeed);

		my_clone.name = level_name+"task_"+task.m_GMID;
		my_clone.SetActive(true);



		//1st choose mode
		FTFunctionClass.ChangeLabeText(my_clone.transform,"Label",task.m_Name);

		//2nd choose state
		if(task.m_State < 2)
		{
			// States 0 and 1 use their own value and higher states use one less; for example,
			// state 2 with category 3 gives "txt_1_3", the same sprite as state 1.
			FTFunctionClass.ChangeSprite(my_clone.transform,"Sprite","txt_"+task.m_State+"_"+task.m_Category);
		}
		else
		{
			FTFunctionClass.ChangeSprite(my_clone.transform,"Sprite","txt_"+(task.m_State-1)+"_"+task.m_Category);
		}

		// State 1 hides the second sprite; every other state shows "txt<state>".
		if(task.m_State != 1)
		{
			FTFunctionClass.ChangeSprite(my_clone.transform,"Sprite_1","txt"+task.m_State);
		}
		else
		{
			FTFunctionClass.SetVisible(my_clone.transform,"Sprite_1",false);
		}

		//3rd recode this task
		UIButtonMessage action = my_clone.AddComponent<UIButtonMessage>();
		
		if(action == null)
			return ;
		
		// Clicks on this row are sent to this component's OnButtonClick.
		action.target = gameObject;
		action.functionName = "OnButtonClick";

	}
	


	
	/// <summary>
	/// 选中第一个任务
	/// </summary>
	void SelectDefaultTask()
	{
		// Needs loaded data with at least one task. It picks the first task of the current tab and
		// sends its info and condition text, written with two NGUI color codes, to Panel Right.
		if(m_data != null && m_data.m_scene_task !=null && m_data.m_all_task.Count !=0)
		{

			List<PBMessage.GMTask> accepted_tasks = null;
			
			m_data.m_accepted_task.TryGetValue((uint)(int)m_select_mode,out accepted_tasks);
			
			// As in AddAllTask, this is true only on the Task_Main tab.
			if((int)m_select_mode == (int)Task_Mode.All_Mode && accepted_tasks == null)
			{
				m_data.m_no_accepted_task.TryGetValue((uint)(int)m_select_mode,out accepted_tasks);
			}
			
			if(accepted_tasks == null)
				return ;
			
			//show status
			m_select_task = accepted_tasks[0];
						
			Transform find_panel_right =FTFunctionClass.SetVisible(transform.parent,"Panel Right",true);
			find_panel_right.SendMessage("ChangeTaskInfo",m_select_task);

			find_panel_right.SendMessage("ChangeConditionText",m_data.GetTaskConditionById(m_select_task.m_GMID,"[ff0000]","[1eff00]"));
		}
		
	}
	


	/// <summary>
	/// 播放音乐
	/// </summary>
	void PlayAudio(bool isOpen)
	{
		// The effect runs as a coroutine on this component, so it stops if the object is disabled.
		if(isOpen)
		{
			StartCoroutine(AudioManager.singleton().playEff( "uieffect/OpenWindow.mp3" ));
		}else
		{
			StartCoroutine(AudioManager.singleton().playEff( "uieffect/CloseWindow.mp3" ));
		}
	}

	#region Red Point

	/// <summary>
	/// Builds the rows of the current tab into the blue grid: the main tab lists accepted main
	/// tasks (or not-yet-accepted ones when none are accepted) plus accepted branch tasks; other
	/// tabs list their accepted tasks.
	/// </summary>
	void showTotalTask()
	{

	
		ClearTask();
		List<PBMessage.GMTask> my_task = null;
		List<PBMessage.GMTask> branch_task = null;
		List<PBMessage.GMTask> all_task = new List<PBMessage.GMTask>();
		
		if(m_data != null && m_data.m_accepted_task != null)
			m_data.m_accepted_task.TryGetValue((uint)(int)m_select_mode,out my_task);
		
		if((int)m_select_mode == (int)Task_Mode.All_Mode && m_data != null)
		{
			if(my_task == null)
				m_data.m_no_accepted_task.TryGetValue((uint)(int)m_select_mode,out my_task);

			m_data.m_accepted_task.TryGetValue((uint)Task_Type.Task_Branch,out branch_task);
		}
		
		if(my_task != null)
		{
			for(int i = 0; i != my_task.Count; i++)
			{
				all_task.Add(my_task[i]);
			}
		}

		if(branch_task != null)
		{
			for(int i = 0; i != branch_task.Count; i++)
			{
				all_task.Add(branch_task[i]);
			}
		}

		// With no tasks, Panel Right is hidden and the tab flag is left unchanged.
		if(all_task.Count == 0)
		{
			FTFunctionClass.SetVisible(transform.parent,"Panel Right",false);
			return ;
		}
		
		// Every tab uses the blue grid's "Queen" template, whatever m_select_mode is.
		Transform obj =  transform.Find("Anchor/Options/Page/Panel Blue/Panel Clip/Grid/Queen");


		bool find = false;

		for(int i = 0; i != all_task.Count; i++)
		{
			
			// An early return here skips the reposition and the flag update.
			if(obj ==null||all_task[ i] == null)
				return ;
			
			Vector3 scale = obj.localScale;
			GameObject my_clone =  GameObject.Instantiate(obj.gameObject) as GameObject;
			
			
			my_clone.transform.parent = obj.parent;
			my_clone.transform.localPosition = Vector3.zero;
			my_clone.transform.localScale = scale;


			//加是不是一级任务
			string level_name = "lv";
			FTFunctionClass.AddStrNull(ref level_name ,(int)all_task[i] .m_LVNeed);

			// Clones are renamed away from "Queen", so ClearTask removes them on the next rebuild.
			my_clone.name = level_name+"task_"+all_task[ i].m_GMID;
			my_clone.SetActive(true);
			
			UILabel task_name = my_clone.transform.Find("Checkbox/name").GetComponent<UILabel>();

			if(task_name != null)
			{
				task_name.text = all_task[i].m_Name;
			}
			
			
			Transform task_flag = my_clone.transform.Find("Checkbox/flag");

			if(all_task[i].m_State == 2)
			{
				task_flag.gameObject.SetActive(true);
				find = true;
			}
			else
			{
				task_flag.gameObject.SetActive(false);
			}
			
			

			// The first row starts checked and becomes m_select_obj, which ReceiveData passes on
			// after a task is finished.
			if(i == 0)	//用来做初始化
			{
				UICheckbox task_default = my_clone.transform.Find("Checkbox").GetComponent<UICheckbox>();
						
				if(task_default != null)
				{
					task_default.startsChecked = true;
				}
				


				m_select_obj = my_clone;

			}




			
		}

		RepostionTable(obj.parent);
		// The tab flag is lit only if a row in state 2 was found.
		setSelectModeRedPoint(m_select_mode,find);
	}


	/// <summary>
	/// Mainline and branch both open the yellow main tab; daily and special open the blue daily
	/// tab. Other values leave m_select_mode unchanged.
	/// </summary>
	private void setChooseWhichTask(SecondSystem id)
	{
		switch (id) {
		case SecondSystem.Task_Mainline:
			
			m_select_mode = Task_Type.Task_Main;
			UICheckbox check = transform.Find("Anchor/Options/Checkbox0Yellow").GetComponent<UICheckbox>();
			
			if( check != null )
			{
				check.startsChecked = true;
			}
			
			break;
		case SecondSystem.Task_Branch:

			m_select_mode = Task_Type.Task_Main;
			UICheckbox check1 = transform.Find("Anchor/Options/Checkbox0Yellow").GetComponent<UICheckbox>();
			
			if( check1 != null )
			{
				check1.startsChecked = true;
			}
			
			break;
		case SecondSystem.Task_Daily:
			
			m_select_mode = Task_Type.Task_Day;
			UICheckbox check2 = transform.Find("Anchor/Options/Checkbox2Blue").GetComponent<UICheckbox>();
			
			if( check2 != null )
			{
				check2.startsChecked = true;
			}
			
			break;
		case SecondSystem.Task_Special:
			
			m_select_mode = Task_Type.Task_Day;
			UICheckbox check3 = transform.Find("Anchor/Options/Checkbox2Blue").GetComponent<UICheckbox>();
			
			if( check3 != null )
			{
				check3.startsChecked = true;
			}
			
			break;

				
			}
	}
	/// <summary>
	/// Main and branch share the yellow tab flag; day and special share the blue one; Task_None
	/// changes nothing.
	/// </summary>
	private void setSelectModeRedPoint(Task_Type mode,bool b)
	{
		switch (mode) {
		case Task_Type.Task_Main:
			Transform flag_main2  =transform.Find("Anchor/Options/Checkbox0Yellow/flag");		//另两个必须处理，主线与支线
			
			if(flag_main2!=null)
			{
				flag_main2.gameObject.SetActive(b);

			}
			break;
		case Task_Type.Task_Branch:
			Transform flag_main1  =transform.Find("Anchor/Options/Checkbox0Yellow/flag");		//另两个必须处理，主线与支线
			
			if(flag_main1!=null)
			{
				flag_main1.gameObject.SetActive(b);

			}
			break;
		case Task_Type.Task_Day:
			Transform flag_day  =transform.Find("Anchor/Options/Checkbox2Blue/flag");
			
			if(flag_day!=null)
			{
				flag_day.gameObject.SetActive(b);
			}
			break;
		case Task_Type.Task_Special:
			Transform flag  =transform.Find("Anchor/Options/Checkbox2Blue/flag");		//另两个必须处理，主线与支线
			
			if(flag!=null)
			{
				flag.gameObject.SetActive(b);
				
			}
			break;
		default:
			break;

				
			}
	}
	
	/// <summary>
	/// show
	/// </summary>
	private void showAllRedPoint()
	{
		//only show accept && main
		Task_Type[] mode = {Task_Type.Task_Main,
			Task_Type.Task_Branch,
			Task_Type.Task_Day};
		
		bool main_find = false;
		// Each category sets its tab flag when any accepted task is in state 2; the daily flag is
		// set on its own.
		for(int i = 0;i != mode.Length;i++)
		{
			List<PBMessage.GMTask> my_task = null;
			
			if(m_data != null && m_data.m_accepted_task !=null)
				m_data.m_accepted_task.TryGetValue((uint)(int)mode[i],out my_task);
			
			// When a category has no list its flag is not touched, so a missing branch list leaves
			// the main result as it is.
			if(my_task == null)
				continue;
			
			bool find = false;
			
			for(int j = 0; j != my_task.Count; j++)
			{

				if(my_task[j].m_State == 2)
				{
					find = true;
				
					
				}
			}

			// The branch result is reported to Task_Main because branch tasks share the main tab's
			// flag under Checkbox0Yellow. Branch comes after main in the array, so its result is
			// combined with the main result.
			if(mode[i] == Task_Type.Task_Branch )
			{
				mode[i] = Task_Type.Task_Main;
			}
			if(mode[i] == Task_Type.Task_Main)
			{
				find = find || main_find;
				main_find = find;
			}
			setSelectModeRedPoint(mode[i], find);
					
		}
		
	}

	#endregion



}
