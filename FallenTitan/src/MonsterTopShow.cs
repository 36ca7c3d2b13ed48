/*
 * Monster health bar label. init binds the monster to the child SceneBloodShow and restyles the
 * bar's sprites from the top-show atlas with left pivots.
 */
using UnityEngine;
using FallenTitan;

public class MonsterTopShow:TopShow
{
	Monster m_Monster;
	
	void Start()
	{
		
	}
	
	void Update()
	{
		
	}
	/// <summary>
	/// With a blood bar present, hiding waits for its change-end callback so a running change can
	/// finish; without one it hides at once.
	/// </summary>
	public override void hide()
	{
		SceneBloodShow bs = gameObject.GetComponentInChildren<SceneBloodShow>();
		if (bs != null)
			bs.registerChangeEnd(onHpChangeEnd);
		else
			base.hide();
	}
	private void onHpChangeEnd()
	{
		base.hide();
	}
	
	public override void init(object dataObj)
	{
		base.init(dataObj);
		m_Monster = dataObj as Monster;
		// Requires a SceneBloodShow child.
		SceneBloodShow bs = gameObject.GetComponentInChildren<SceneBloodShow>();
		bs.setOwner(m_Monster);
		
		UIAtlas tatlas = DamageViewer.topShowAtlas();
		GameObject objBlood = bs.gameObject;
		foreach (UISprite sprite in objBlood.GetComponentsInChildren<UISprite>())
		{
			sprite.atlas = tatlas;
			sprite.pivot = UIWidget.Pivot.Left;
			if(sprite.gameObject.name == "buttom")
				sprite.spriteName = "blood_buttom";
			else if(sprite.gameObject.name == "mid")
				sprite.spriteName = "blood_middle";
			else if(sprite.gameObject.name == "top")
				sprite.spriteName = "blood_top";
		}
	}
}
