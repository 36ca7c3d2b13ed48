using UnityEngine;

public class ComposeTabBtn : MonoBehaviour {

    /// <summary>
    /// The compose type this tab stands for.
    /// </summary>
    public ComposeType curResType;

	// Use this for initialization
	void Start () {
	    
	}

}
