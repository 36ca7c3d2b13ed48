using UnityEngine;

public class SimpleDrag : MonoBehaviour {
    public GameObject origin;		   //'origin' is the center where the wheel will spin. Assign it in the inspector.
    private Vector3 first; //'first' is the position (angle) of the user's first finger on the screen.
    private Camera m_camera;
    // Use this for initialization
    void Start() {

    }

    // Update is called once per frame
    void Update() {
    }

    private void OnPress(bool pressed)
    {
        
    }

    private void OnDrag(Vector2 vc)
    {
        
    }

    /// <summary>计算角度大小</summary>
    float getAngle(Vector3 AB, Vector3 AC) {
		float fDot = Vector3.Dot(AB, AC);
        float fABModule = Vector3.Magnitude(AB);
        float fACModule = Vector3.Magnitude(AC);
        // Acos gives radians in 0 to pi with no sign, so the turn direction is lost; a zero-length
        // vector divides by zero and gives NaN.
        float fCos = Mathf.Acos(fDot / (fABModule * fACModule));
        return fCos;
    }

    Vector3 ScreenToLocal(Vector3 mousePosition) {      
        if (m_camera == null) {
            // The camera is looked up once under the object named ui and then cached.
            m_camera = GameObject.Find("ui").GetComponentInChildren<Camera>();
        }
        Vector3 temp = m_camera.ScreenToWorldPoint(mousePosition);
        // The result is in the parent's local space, so this needs a parent transform.
        Vector3 pos = transform.parent.InverseTransformPoint(temp);
        return pos;
    }

    Vector3 WorldToScreen(Vector3 vec) {
        Vector3 temp = UICamera.currentCamera.WorldToScreenPoint(vec);
        return temp;
    }
}
