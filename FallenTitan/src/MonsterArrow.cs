/*
 * Edge-of-screen marker for one locked enemy. After setLocker registers it for move, die, destroy
 * and relive events, each move by the local player either hides the marker while the target is on
 * screen or places it along the camera-relative direction to the target. The die event hides it,
 * and the destroy event unregisters all four handlers and destroys the marker.
 */
using UnityEngine;
using FallenTitan;

public class MonsterArrow : MonoBehaviour
{
	Camera m_Camera;
	Character m_LockCh;
	// Use this for initialization
	void Start () 
	{
		UISprite sprite = GetComponent<UISprite>();
		sprite.atlas = DamageViewer.getAtlas();
		sprite.spriteName = "monster_arrow";
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	
	/// <summary>
	/// Die, destroy and relive are registered with the locked character as an extra argument; move
	/// is registered without it and so receives moves from every character.
	/// </summary>
	public void setLocker(Character locker)
	{
		m_LockCh = locker;
		ClientEvent.singleton().registerEvent(EventId.RoleMove, onRoleMove);
		ClientEvent.singleton().registerEvent(EventId.RoleDie, onLockerDie, m_LockCh);
		ClientEvent.singleton().registerEvent(EventId.RoleDestroy, onLockerDestory, m_LockCh);
		ClientEvent.singleton().registerEvent(EventId.RoleRelive, onLockerRelive, m_LockCh);
	}
	/// <summary>
	/// Toggles both the object and this component.
	/// </summary>
	private void setEnable(bool b)
	{
		gameObject.SetActive(b);
		enabled = b;
	}
	
	public void onRoleMove(EventId eveid, EventBase data)
	{
		Character ch = data.ch;
		// Reacts only to the local player's moves.
		if (ch != m_LockCh && ch == FTPlayerLocal.Instance())
		{
			if (m_Camera == null)
			{
				m_Camera = FTSceneManager.GetManager().getMainScene().getSceneCamera();
			}
			Vector3 v3 = m_Camera.WorldToScreenPoint(m_LockCh.pos);
			// While the target is strictly inside the screen, with no margin, the marker is
			// hidden.
			if (v3.x > 0 && v3.x < Screen.width && v3.y > 0 && v3.y < Screen.height)
			{
				setEnable(false);
				return;
			}
			// For a dead target, the marker keeps its current visibility.
			if (m_LockCh.hasBodyState(BodyState.BS_Die))
				return;
			//方向
			setEnable(true);
	        Vector3 dir = m_Camera.transform.InverseTransformPoint(m_LockCh.pos);//计算当前镜头的局部坐标
	        dir.z = 0f;
	        dir.Normalize();
	        // Offset from the center is 0.75 of half the screen height, which is 270 units on a
	        // 720-pixel screen.
	        float size = Screen.height * 0.5f;
	        transform.localPosition = dir * size * 0.75f;//设初始点 
	        transform.right = dir;//暂时设定箭的方向指向目标点
		}
	}
	
	/// <summary>
	/// Ignores other characters' destroy events.
	/// </summary>
	public void onLockerDestory(EventId eveid, EventBase data)
	{
		Character ch = data.ch;
		if (ch != m_LockCh)
			return;
		ClientEvent.singleton().unregisterEvent(EventId.RoleMove, onRoleMove);
		ClientEvent.singleton().unregisterEvent(EventId.RoleDie, onLockerDie);
		ClientEvent.singleton().unregisterEvent(EventId.RoleDestroy, onLockerDestory);
		ClientEvent.singleton().unregisterEvent(EventId.RoleRelive, onLockerRelive);
		GameObject.Destroy(gameObject);
	}
	
	public void onLockerDie(EventId eveid, EventBase data)
	{ 
		Character ch = data.ch;
		if (ch != m_LockCh)
			return;
		setEnable(false);
	}
	
	public void onLockerRelive(EventId eveid, EventBase data)
	{
		Character ch = data.ch;
		if (ch != m_LockCh)
			return;
		onRoleMove(EventId.RoleMove, data);
	}
}
