/*
 * Counts down m_second seconds from the last Reset, writes the whole seconds left to a label each
 * frame, and deactivates its GameObject at zero. Start finds a child "Label" if none is assigned,
 * then resets. Setting the public reset flag restarts the count in LateUpdate.
 */
using UnityEngine;

public class UI_CounDown : MonoBehaviour {

    public UILabel m_label;

    public float m_second;
    float countdown;
    float m_begintime;
    public bool reset = false;
    bool m_start = true;
	// Use this for initialization
	void Start () {


        if (m_label == null)
        {
            Transform label = transform.Find("Label");
            if (label != null)
            {
                m_label = label.GetComponent<UILabel>();
            }
        }


        Reset();
	}
	
	// Update is called once per frame
	void Update () {
        if (m_start)
        {

            // Derived from the start time each frame, not decremented, so frame rate doesn't
            // change when it ends.
            countdown = m_second - (Time.time - m_begintime);

            if (m_label != null)
                m_label.text = ((int)countdown).ToString();


            if (countdown <= 0)
            {
                m_start = false;
                WhenFinished();
            }

        }
	}

    void WhenFinished()
    {
        // Once the object is inactive, Update and LateUpdate stop. Reactivating it doesn't restart
        // the count, because m_start stays false until Reset runs.
        this.gameObject.SetActive(false);
    }

    public void Reset()
    {
        m_begintime = Time.time;

        // A duration of zero or less hides the object at once without counting.
        if (m_second <= 0)
        {
            m_start = false;
            WhenFinished();
        }
        else
        {
            m_start = true;
        }

    }

    void LateUpdate()
    {
        if (reset)
        {
            Reset();
            reset = false;

        }
    }

}
