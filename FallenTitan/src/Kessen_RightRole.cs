using UnityEngine;

/// <summary>
/// The right-hand hero panel of a duel: the opponent's name, hp and mp, kept up to date through
/// TopBattle's enemy hook until DestroyScript.
/// </summary>
public class Kessen_RightRole : MonoBehaviour
{
	private string hero_right_path = "Camera/Panel/Anchor TopRight/hero";

	void Start()
	{
		TopBattle.TopFightEnemyinfo(ShowEnemy);
		if (TopBattle.roleEnemyTem != null)
		{
			ShowEnemy(TopBattle.roleEnemyTem);
		}
	}

	private void ShowEnemy(Character ch)
	{
		Transform hero = transform.Find(hero_right_path);
		if (hero == null || ch == null)
		{
			return;
		}
		Helper.ChangeLabeText(hero, "name", ch.roleName);
		SetBar(hero, "blood", ch.hp, ch.getAttri(FightAttribute.enHP));
		SetBar(hero, "magic", ch.mp, ch.getAttri(FightAttribute.enMP));
	}

	/// <summary>
	/// A zero maximum gives an empty bar.
	/// </summary>
	private void SetBar(Transform hero, string path, int now, int max)
	{
		Transform bar = hero.Find(path);
		if (bar == null)
		{
			return;
		}
		UISprite sprite = bar.GetComponent<UISprite>();
		if (sprite != null)
		{
			sprite.fillAmount = max == 0 ? 0 : (float)now / (float)max;
		}
		Helper.ChangeLabeText(bar, "Label", now + "/" + max);
	}

	/// <summary>
	/// Leaves the enemy hook and removes the component when the duel ends.
	/// </summary>
	public void DestroyScript()
	{
		TopBattle.TopFightEnemyinfo(null);
		Destroy(this);
	}
}
