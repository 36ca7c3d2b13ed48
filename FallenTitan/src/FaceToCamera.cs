using UnityEngine;

/// <summary>
/// Turns the object every frame to face the camera tagged MainCamera found at start.
/// </summary>
public class FaceToCamera : MonoBehaviour
{
    GameObject m_Camera;

    // Use this for initialization
    void Start()
    {
        m_Camera = GameObject.FindGameObjectWithTag("MainCamera");
    }

    // Update is called once per frame
    void Update()
    {
        if (m_Camera != null)
        {
            // Facing opposite the camera's forward shows the object's front to the camera.
            gameObject.transform.forward = -m_Camera.transform.forward;
        }
    }
}
