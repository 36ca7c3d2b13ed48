using UnityEngine;

/// <summary>
/// One reward slot of an activity window: the goods' icon, count and name.
/// </summary>
public class Active_Goods : MonoBehaviour
{
	private RewardObj obj;

	public void SetObj(RewardObj obj)
	{
		this.obj = obj;
	}

	public void SetTexture()
	{
		Transform texture = transform.Find("Texture");
		if (obj != null && texture != null)
		{
			Utility.SetTexture((uint)obj.TypeId, texture.GetComponent<UITexture>());
		}
	}

	/// <summary>
	/// Counts appear only for stacks above one.
	/// </summary>
	public void ShowNum()
	{
		if (obj != null && obj.Count > 1)
		{
			Helper.ChangeLabeText(transform, "Label", Utility.GetNum(obj.Count));
		}
	}

	public void ShowName()
	{
		if (obj == null)
		{
			return;
		}
		Type_Object to = Local_Type_Object.getInstance().GetObj((uint)obj.TypeId);
		if (to != null)
		{
			Helper.ChangeLabeText(transform, "Name", to.m_name);
		}
	}
}
