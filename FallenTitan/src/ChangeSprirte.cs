using UnityEngine;

/// <summary>
/// Holds one integer set in the Inspector and has no behaviour of its own.
/// </summary>
public class ChangeSprirte : MonoBehaviour {
    public int Data;

	// Use this for initialization
	void Start () {
        
	}
	
	// Update is called once per frame
	void Update () {
        
	}
}
