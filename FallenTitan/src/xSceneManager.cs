using UnityEngine;

/// <summary>
/// Holds no logic; its Start and Update do nothing.
/// </summary>
public class xSceneManager : MonoBehaviour {
	


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
