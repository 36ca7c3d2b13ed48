// Stands in for NGUI's UICheckboxControlledObject: shows its target while the checkbox on this object is checked.
using UnityEngine;

public class UICheckboxControlledObject : MonoBehaviour
{
	public GameObject target;
	public bool inverse = false;

	void OnEnable ()
	{
		UICheckbox chk = GetComponent<UICheckbox>();
		if (chk != null) OnActivate(chk.isChecked);
	}

	void OnActivate (bool isActive)
	{
		if (target != null) target.SetActive(inverse ? !isActive : isActive);
	}
}
