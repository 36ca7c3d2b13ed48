using UnityEngine;

/// <summary>
/// Deactivates its object time seconds after it was last enabled.
/// </summary>
public class HiddenEffect : MonoBehaviour {
    
    float t = 0f;
    public float time = 1f;

    // Use this for initialization
	void Start () {
        
	}
	
	// Update is called once per frame
	void Update () {
        t += Time.deltaTime;
        if (t >= time)
        {
            // Reset so a re-enabled object counts the full time again.
            t = 0f;

            gameObject.SetActive(false);
        }
	}
}
