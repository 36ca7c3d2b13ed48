using UnityEngine;

/// <summary>
/// Window type for the Kessen screen; it adds nothing to GTWindow.
/// </summary>
public class Kessenwindow : GTWindow {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
