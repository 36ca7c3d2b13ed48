/*
 * Shows a guide arrow with a "go" sprite that, inside a PVE dungeon, points the local player
 * toward the boss position of the current room. update notices entry into a dungeon once, finds
 * the matching FTGameRoom, and either hides the arrow for follow-camera rooms or parses the boss
 * position and asks AutoPathfinding for a path from the player. After that, each RoleMove event
 * from the local player calls arrowMove, which turns the arrow toward the highest-index path point
 * still near the screen. m_IsInDungeon gates both steps and is cleared when the scene type
 * changes, and destory removes the event handler.
 */
using UnityEngine;

//指引箭头对象
class FightGoArrow
{
	/// <summary>
	/// Boss target in world space; Vector3.zero means no target, and setEndPos hides the arrow when
	/// given it.
	/// </summary>
	private Vector3 m_BossPos = Vector3.zero;
	private Vector3 m_endPos;
	AutoPathfinding m_AutoPathFinding;
	GameObject m_Object;
	GameObject m_ArrowObject;
	GameObject m_Offset;
	
	/// <summary>
	/// Set once on entering a dungeon, so the room lookup in update runs only on the first frame
	/// there; it also gates onRoleMove.
	/// </summary>
	bool m_IsInDungeon = false;
	Camera m_Camera;

	/// <summary>
	/// Atlas shared by every instance and loaded only on the first construction.
	/// </summary>
	static UIAtlas p_Atlas = null;

	/// <summary>
	/// Builds the hierarchy root (with its own UIPanel) -&gt; offset -&gt; "go" sprite and arrow
	/// sprite, all on the parent's layer. The arrow sits 50 units right of the go image inside the
	/// offset node, so moving m_Offset shifts both together. The object starts inactive.
	/// </summary>
	public FightGoArrow(GameObject parent)
	{
		if (p_Atlas == null)
		{
			p_Atlas = Resources.Load("ui/fight_damage/FightArrow", typeof(UIAtlas)) as UIAtlas;
		}
		m_Object = new GameObject("FightGoArrow");
		m_Object.transform.parent = parent.transform;
		m_Object.transform.localPosition = new Vector3(100, 0, 0);
		m_Object.transform.localRotation = Quaternion.identity;
		m_Object.transform.localScale = Vector3.one;
		m_Object.AddComponent<UIPanel>();
		ZalveFen.GTSceneManager.SetLayerRecursively(m_Object, parent.layer);
		
		//偏移层，用来实现角度变化偏移的工作
		GameObject GoOffsetObject = new GameObject("offset");
		GoOffsetObject.transform.parent = m_Object.transform;
		GoOffsetObject.transform.localPosition = new Vector3(0, 0, 0);
		GoOffsetObject.transform.localRotation = Quaternion.identity;
		GoOffsetObject.transform.localScale = Vector3.one;
		ZalveFen.GTSceneManager.SetLayerRecursively(GoOffsetObject, m_Object.layer);
		m_Offset = GoOffsetObject;
		
		//创建Go
		GameObject GoImage = new GameObject("GoImage");
		GoImage.transform.parent = GoOffsetObject.transform;
		GoImage.transform.localPosition = new Vector3(0, 0, 0);
		GoImage.transform.localRotation = Quaternion.identity;
		GoImage.transform.localScale = Vector3.one;
		ZalveFen.GTSceneManager.SetLayerRecursively(GoImage, m_Object.layer);
		UISprite Go = GoImage.AddComponent<UISprite>();
		Go.atlas = p_Atlas;
		Go.spriteName = "go";
		Go.MakePixelPerfect();
		//创建箭头
		GameObject GoArrow = new GameObject("ArrowObject");
		GoArrow.transform.parent = GoOffsetObject.transform;
		GoArrow.transform.localPosition = new Vector3(GoImage.transform.localPosition.x + 50, GoImage.transform.localPosition.y, 0);
		GoArrow.transform.localRotation = Quaternion.identity;
		GoArrow.transform.localScale = Vector3.one;
		ZalveFen.GTSceneManager.SetLayerRecursively(GoArrow, m_Object.layer);
		UISprite um = GoArrow.AddComponent<UISprite>();
		um.atlas = p_Atlas;
		um.spriteName = "arrow";
		um.MakePixelPerfect();
		m_ArrowObject = GoArrow;
		// Registered here and removed only in destory, which must run before this instance is
		// dropped.
		ClientEvent.singleton().registerEvent(EventId.RoleMove, onRoleMove);
		m_Object.SetActive(false);
	}
	
	/// <summary>
	/// Unregisters the move handler before destroying the root, so later moves no longer reach
	/// arrowMove.
	/// </summary>
	public void destory()
	{
		ClientEvent.singleton().unregisterEvent(EventId.RoleMove, onRoleMove);
		
		GameObject.Destroy(m_Object);
	}
	
	/// <summary>
	/// Ignores moves by any character other than the local player, and all moves while outside a
	/// dungeon.
	/// </summary>
	private void onRoleMove(EventId eveId, EventBase eveData)
	{
		if (eveData.ch != FallenTitan.FTPlayerLocal.Instance() || m_IsInDungeon == false)
			return;
		arrowMove();
	}
	
	/// <summary>
	/// Requests a new path to the stored boss position from the player's current position.
	/// </summary>
	public void setEndPos()
	{
		setEndPos(m_BossPos);
	}
	/// <summary>
	/// Needs the local player's object, or nothing happens. A zero position hides the arrow instead
	/// of pathing. The pathfinder is created lazily on m_Object and reused; findPath starts a
	/// search whose result arrowMove reads through getPath.
	/// </summary>
	private void setEndPos(Vector3 pos)
	{
		if (FallenTitan.FTPlayerLocal.Instance().obj == null)
			return;
		if (pos == Vector3.zero)
		{
			setEnable(true);
			return;
		}
		if (m_AutoPathFinding == null)
		{
			m_AutoPathFinding = new AutoPathfinding(m_Object);
		}
		m_endPos = pos;
		Vector3 start = FallenTitan.FTPlayerLocal.Instance().pos;
		m_AutoPathFinding.findPath(start, m_endPos);
	}
	
	/// <summary>
	/// Does nothing until setEndPos has created the pathfinder, and hides the arrow while no path
	/// is available.
	/// </summary>
	public void arrowMove()
	{	
		if (m_AutoPathFinding == null)
			return ;
		Pathfinding.Path fpath = m_AutoPathFinding.getPath();
		if (fpath == null)
		{
			setEnable(true);
			return ;
		}
		// Defaults to the first path point, and stays Vector3.zero for a path with no points.
		Vector3 endPos = Vector3.zero;
		if (fpath.vectorPath.Count != 0)
			endPos = fpath.vectorPath[0];
		
		// Scans from the last point backward and keeps the first one isPosInScreen accepts, which
		// is the highest-index point inside the screen margin; if none qualifies, the first point
		// stays.
		for (int i = fpath.vectorPath.Count - 1; i >= 0; i--)
		{
			if (isPosInScreen(fpath.vectorPath[i]))
			{
				endPos = fpath.vectorPath[i];
				break;
			}
		}
		if (m_Camera == null)
		{
			m_Camera = FTSceneManager.GetManager().getMainScene().getSceneCamera();
		}
		Vector3 dir = m_Camera.transform.InverseTransformPoint(endPos);//计算endPos相对镜头的局部坐标
        // Dropping depth keeps only the on-screen direction; a target straight along the camera's
        // forward axis normalizes to a zero vector.
        dir.z = 0f;
        dir.Normalize();
		// The arrow sits a tenth of the screen height from the center along dir (0.5 * 0.2 = 0.1),
		// so on a 720-pixel screen it is 72 units out.
		float size = Screen.height * 0.5f;
        m_ArrowObject.transform.localPosition = dir * size * 0.2f;//设初始点 
        m_ArrowObject.transform.right = dir;//暂时设定箭的方向指向目标点
		//角度返向后的偏移处理
		float zAngle = m_ArrowObject.transform.localRotation.eulerAngles.z;
        // eulerAngles.z lies in [0, 360) and, after setting right to dir, is the direction angle
        // counterclockwise from screen right. Above 180 (pointing down) the offset node moves to
        // (-120,-120), from 90 to 180 (up and left) to (-180,0), and otherwise it stays at zero,
        // shifting the go image and arrow together.
        if (zAngle > 180.0f)
        {
            m_Offset.transform.localPosition = new Vector3(-120, -120, 0);
        }
        else if (zAngle <= 180.0f && zAngle > 90.0f)
        {
            m_Offset.transform.localPosition = new Vector3(-180, 0, 0);
        }
        else
        {
            m_Offset.transform.localPosition = Vector3.zero;
        }
	}
	
	/// <summary>
	/// True when the camera projection of pos falls within the screen grown by 30 pixels on every
	/// side; false when there is no main scene or camera.
	/// </summary>
	bool isPosInScreen(Vector3 pos)
	{
		FTSceneMain main = FTSceneManager.GetManager().getMainScene();
		if (main == null)
			return false;
		Camera cam = main.getSceneCamera();
		if (cam == null)
			return false;
		
		Vector3 screenPos = cam.WorldToScreenPoint(pos);
		const float OFFSET = 30f;
		if (screenPos.x >= -OFFSET && screenPos.x <= Screen.width + OFFSET
		    && screenPos.y >= -OFFSET && screenPos.y <= Screen.height + OFFSET)
		{
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// Call every frame. Outside a PVE dungeon it hides the arrow and clears m_IsInDungeon, so the
	/// next dungeon entry is handled again.
	/// </summary>
	public void update()
	{		
		FTSceneMain mainScene = FTSceneManager.GetManager().getMainScene();
		if (mainScene == null)
			return;
		int id = mainScene.id;
		SceneType type = FallenTitan.FTWorldInformation.Instance().getSceneTypeById(id);
		string sceneId = FallenTitan.FTWorldInformation.Instance().getSceneIdById(id);
		if (type == SceneType.ST_PveDungeon)
		{
			if (m_IsInDungeon == false)
			{
				// Passing false shows the arrow before the room decides what happens next.
				setEnable(false);
				m_IsInDungeon = true;
				//寻找副本对象
				FTSceneMain main = FTSceneManager.GetManager().getMainScene();
				if (main != null)
				{
					FTGameRoom[] rooms = main.GetComponentsInChildren<FTGameRoom>();
					foreach (FTGameRoom room in rooms)
					{
						// The room whose attribute id equals the scene's string id decides the
						// behaviour, and only the first match is used.
						if (room.attribute.id == sceneId)
						{
							if (room.attribute.cameraType == FTGameRoom.Attribute.CameraType.Type_Follow)
							{
								//不是boss房，箭头消失就行
								setEnable(true);
								return;
							}
							// bossPos is stored as text and parsed here. The result is kept so the
							// public setEndPos can path to it again later.
							m_BossPos = Helper.stringToVector3(room.attribute.bossPos);
							setEndPos(m_BossPos);
							return;
						}
					}
					// No room matched the scene id, so the arrow is hidden.
					setEnable(true);
					return ;
				}
				// Reached only when the second main scene lookup fails, so the entry is retried on
				// the next frame.
				m_IsInDungeon = false;
			}
		}
		else
		{
			if (m_Object.activeSelf)
				m_Object.SetActive(false);
			m_IsInDungeon = false;
		}
	}
	
	/// <summary>
	/// The flag is inverted: false activates the arrow and true deactivates it. For main scene id
	/// 1201 the arrow is hidden whatever b is.
	/// </summary>
	public void setEnable(bool b)
	{
		int id = FTSceneManager.GetManager().getMainScene().id;
		if (id == 1201)//排除主界面
		{
			if (m_Object.activeSelf)
				m_Object.SetActive(false);
			return;
		}
		if(b == false)
		{
			if(m_Object.activeSelf == false)
				m_Object.SetActive(true);
		}
		else if(m_Object.activeSelf)
		{
			m_Object.SetActive(false);
		}
	}
}
