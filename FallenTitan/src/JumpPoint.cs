/*
 * Marks an area trigger that moves the local player on. Start registers it with JumpPointManager
 * and announces it with an EntranceCreate event, and OnDestroy unregisters it. OnTriggerEnter
 * picks the action from type: a city jump, the relics button, or opening a dungeon window. The
 * open callbacks then fill the new window with the dungeon the player is heading to.
 */
using UnityEngine;
using ZalveFen;
using FallenTitan;

public class JumpPoint : MonoBehaviour
{
	public OutPosType type = OutPosType.OPT_NONE;
	public Bounds outBound = new Bounds(); // out position bound
	public string  entranceImageName = string.Empty;
	public string sceneStr = string.Empty;
	
	void Start()
	{
		JumpPointManager.singleton().registerJumpPoint(this);
		ClientEvent.singleton().sendEvent(EventId.EntranceCreate,new EntranceEvent(this));
	}
	
	void OnDestroy()
	{
		JumpPointManager.singleton().unregisterJumpPoint(this);
	}
	public void OnTriggerEnter(Collider other)
	{
		if(type == OutPosType.OPT_NONE){
			return;
		}
		// Reacts only to the local player's own object, after the current listener has finished
		// loading and while no scene load is under way.
		if(other != null &&  GTListenerFactory.GetInstance().m_current_listener.Is_Load_End && 
		   !GTSceneManager.GetManager().loadMoment && FTPlayerLocal.Instance().obj == other.gameObject )
		{
			if(type == OutPosType.OPT_CITY)
			{
				// City-2 is refused below level 35 with a prompt; any other city jumps directly.
				if(sceneStr == "City-2" && FTPlayerLocal.roleInfo.m_Level < 35){					
					PromptMessage.GetInterface().notifyOneEvent(Vector3.zero,Localization.Localize("hintgotocity2"));
				
				}else{
					Helper.Log("jump to city "+sceneStr);
					FTCharacterManager.GetManager().JumpCity(sceneStr);
				}
			}else {
				GTScene cur_scene = GTSceneManager.GetManager().GetCurrentScene();
				if(cur_scene == null)
				{
					Helper.Log("the current scene is null");
					return;
				}
				// Nothing happens while a window is open; during path finding only the point whose
				// type matches the player's target fires.
				if(!cur_scene.IsWindowOpened()){
					if(!FTPlayerLocal.Instance().isFinding || (FTPlayerLocal.Instance().isFinding && type == FTPlayerLocal.Instance().outPos))
					{
						if(type == OutPosType.OPT_DEATHTOWER)
						{
							// The death-tower point opens the relics entry, hides the move marker,
							// resets the joystick and stops the player.
							UIMain.getInstance().notifyButtonClick(SYSTEM_UNLOCK_LIST.NPG_RELICS);
							FTCharacterManager.GetManager().MoveTarget.SetActive(false);
							FTJoyStick.GetJoyStick().Rest();
							FTPlayerLocal.Instance().stop();
							return;
						}
						if(type == OutPosType.OPT_NORMALFB)
						{
							GTWindowManager.OpenWindow( cur_scene, "ui/scene_chooseFB/ui", GTWindow.WindowLayer.Window,typeof(FTWindowsChooseFB), OpenWindowCallback ) ;
						}
						else if(type == OutPosType.OPT_Elite)
						{
							string str = "uieffect/OpenWindow.mp3";
							StartCoroutine(AudioManager.singleton().playEff(str));


							// Elite and MoWang both open FTWindowsElite with different prefabs and
							// the same callback; OPT_SpecialFb does nothing.
							GTWindowManager.OpenWindow(
								cur_scene,"ui/scene_chooseFB/elite", GTWindow.WindowLayer.SubWindow,
								typeof(FTWindowsElite),
								OpenEliteCallback);
						}
						else if(type == OutPosType.OPT_SpecialFb)
						{

						}
						else if(type == OutPosType.OPT_MoWang)
						{
							GTWindowManager.OpenWindow(
								cur_scene,"ui/scene_chooseFB/Prince", GTWindow.WindowLayer.SubWindow,
								typeof(FTWindowsElite),
								OpenEliteCallback);
						}
						
					}
				}
			}
		}
	}
	
	void OpenEliteCallback(GTWindow wind)
	{
		FTWindowsElite win = wind.GetComponent<FTWindowsElite>();
		if(win != null)
		{
			// The id and go flag are set only for a positive id, so the window keeps its defaults
			// otherwise.
			int finddungId = FTPlayerLocal.Instance().GetFindingDungeon();
			
			if(finddungId > 0)
			{
				win.fbId = finddungId;
				win.is_go = true;
			}
		}
	}
	
	void OpenWindowCallback(GTWindow window ){
		// Opens chapter 1 at the dungeon and difficulty being sought, with is_go set.
		FTWindowsChooseFB children = (FTWindowsChooseFB)window;
		
		if(children!=null){
			children.chapterId = 1;
			children.nowFB_Id = FTPlayerLocal.Instance().GetFindingDungeon();
			children.diffcultLv = FTPlayerLocal.Instance().FindingLevel;
			children.is_go = true;
		}
		
	}
}
