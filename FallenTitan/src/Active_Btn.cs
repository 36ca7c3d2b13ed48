/*
 * On Start, names its GameObject after activeName and sets its initial visibility.
 */
using UnityEngine;

public class Active_Btn : MonoBehaviour {

	public int activeName;
	public bool initEnable;

	void Start () {
		name = activeName.ToString();
		gameObject.SetActive(initEnable);
	}

}
