/*
 * Plays an intro object. After half a second it enables every AudioSource on the child named
 * AudioHolder. Once m_TotleTime seconds pass, or while the left mouse button is held, it hands
 * over to the next object and destroys itself.
 */
using UnityEngine;

public class HeadMovePlay
    : MonoBehaviour
{
    public GameObject m_NextObj = null;
    float m_PlayTime = 0.0f;
    public float m_TotleTime;
    Transform m_AudioHolder = null;
    bool m_OpenAudio = false;
	// Use this for initialization
	void Start () 
    {
        m_AudioHolder = transform.Find("AudioHolder");
	}
	
	// Update is called once per frame
	void Update () 
    {
        m_PlayTime += Time.deltaTime;
        if (!m_OpenAudio)
        {
            if (m_PlayTime >= 0.5f)
            {
                if (m_AudioHolder != null)
                {
                    AudioSource[] audioSources = m_AudioHolder.GetComponents<AudioSource>();
                    for (int i = 0; i != audioSources.Length; ++i)
                        audioSources[i].enabled = true;
                }
                m_OpenAudio = true;
            }

        }
        //wait
        if(m_PlayTime >= m_TotleTime)
            gotoNext();

        //dianji
        if (Input.GetMouseButton(0))
        {
             gotoNext();
        }
	}

    void gotoNext()
    {
        if (m_NextObj != null)
        {
            m_NextObj.SetActive(true);
        }
        else
        {
            // With no next object set, the first FTSceneManager found is reactivated.
            // FindObjectsOfTypeAll also returns inactive objects, which is what lets a disabled
            // manager be found.
            Object[] os = Resources.FindObjectsOfTypeAll(typeof(FTSceneManager));
            if (os != null && os.Length > 0)
            {
                (os[0] as FTSceneManager).gameObject.SetActive(true);
            }
        }

        GameObject.Destroy(gameObject);
    }
}
