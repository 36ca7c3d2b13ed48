using UnityEngine;

public class RamdonLight : MonoBehaviour {

    // Use this for initialization
    void Start()
    {
        Transform light = transform.Find("hitLight");
        if (light != null)
        {
            // Turns the optional hitLight child to a random yaw between 0 and 179 degrees around
            // Y.
            float ratationy = Random.Range(0f, 179f);
            light.localRotation = Quaternion.Euler(0, ratationy, 0);
        }
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
