/*
 * Spawns one MonsterArrow for each hostile monster or boss as it is created, under a
 * "MonsterArrows" panel attached to the given parent. Each arrow prefab loads asynchronously on
 * the scene manager's coroutine runner, and is then layered, parented, styled and given its
 * target. update shows or hides the whole panel by scene type, and destory stops listening and
 * destroys the panel together with every arrow under it.
 */
using UnityEngine;
using System.Collections;
using FallenTitan;
using ZalveFen;

class MonsterArrowUI
{
	GameObject m_Object;
	
	public MonsterArrowUI(GameObject parent)
	{
		m_Object = new GameObject("MonsterArrows");
		m_Object.transform.parent = parent.transform;
		m_Object.transform.localRotation = Quaternion.identity;
		m_Object.transform.localPosition = Vector3.zero;
		m_Object.transform.localScale = Vector3.one;
		m_Object.AddComponent<UIPanel>();
		
		// Removed only in destory.
		ClientEvent.singleton().registerEvent(EventId.RoleCreate, onCharacterCreate);
	}
	
	public void onCharacterCreate(EventId eveid, EventBase data)
	{
		Character ch = data.ch;
		// Characters on the local player's side, and any type other than monster or boss, get no
		// arrow.
		if (ch.standPoint == FTPlayerLocal.Instance().standPoint)
			return;
		if (ch.type != CharacterType.CT_Monster && ch.type != CharacterType.CT_Boss)
			return;
		// Runs on the scene manager because this class is not a MonoBehaviour and cannot start
		// coroutines itself.
		FTSceneManager.GetManager().StartCoroutine(createArrow(ch));
	}
	
	IEnumerator createArrow(Character locker)
	{
		string fileName = "ui/MonsterArrow.prefab";
		GTResourceManager.GameObjectHolder holder = new GTResourceManager.GameObjectHolder();
		yield return FTSceneManager.GetManager().StartCoroutine(
					GTResourceManager.CreateGameObjectAsyncFromAssetBundle(holder, fileName, true));

		// A failed load skips this character.
		if (holder.obj == null)
			yield break;
		// If the panel was destroyed while the prefab loaded, the new object is discarded instead
		// of being parented.
		if (m_Object == null)
		{
			GameObject.Destroy(holder.obj);
			yield break;
		}
		GameObject obj = holder.obj;
		GTSceneManager.SetLayerRecursively(obj, m_Object.layer);
		obj.transform.parent = m_Object.transform;
		UISprite sprite = obj.GetComponent<UISprite>();
		sprite.atlas = DamageViewer.getAtlas();
		sprite.spriteName = "monster_arrow";
		sprite.MakePixelPerfect();
		// The right pivot puts the sprite's right edge at the arrow's position.
		sprite.pivot = UIWidget.Pivot.Right;
		obj.transform.localPosition = Vector3.zero;
		
		MonsterArrow arrow = obj.GetComponent<MonsterArrow>();
		arrow.setLocker(locker);
	}
	
	/// <summary>
	/// Scene types up to (SceneType)2 hide the panel and higher ones show it; the activeSelf checks
	/// avoid repeated SetActive calls.
	/// </summary>
	public void update()
	{
		if(FTSceneManager.GetManager().getMainScene().type <= (SceneType)2)
		{
			if(m_Object.activeSelf)
				m_Object.SetActive(false);
		}
		else if(FTSceneManager.GetManager().getMainScene().type > (SceneType)2)
		{
			if(m_Object.activeSelf == false)
				m_Object.SetActive(true);
		}
	}
	
	public void destory()
	{
		ClientEvent.singleton().unregisterEvent(EventId.RoleCreate, onCharacterCreate);
		GameObject.Destroy(m_Object);
	}
}
