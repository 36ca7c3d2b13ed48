using UnityEngine;

/// <summary>
/// 各个奇怪物体（翻板、电锯。。。）的基类
/// </summary>
[AddComponentMenu("Fallentitan/Scene/FTOrganObject")]
public class FTOrganObject : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		
	}
	/// <summary>
	/// Base type for scene mechanisms; its methods are empty.
	/// </summary>
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	
}
