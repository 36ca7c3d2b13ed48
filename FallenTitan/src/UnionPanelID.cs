using UnityEngine;

public class UnionPanelID : MonoBehaviour {
    /// <summary>
    /// Tells which union panel this object belongs to.
    /// </summary>
    public UnionType type;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	    
	}
}
