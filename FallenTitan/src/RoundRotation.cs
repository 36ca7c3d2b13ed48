using UnityEngine;

public class RoundRotation : MonoBehaviour
{
    public float during = 3;
	// Use this for initialization
	void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
        // Turns 360 degrees about Y every during seconds, frame-rate independent; e.g. 3 gives 120
        // degrees a second.
        gameObject.transform.Rotate(new Vector3(0, Time.deltaTime / during * 360f ,0));
	}
}
