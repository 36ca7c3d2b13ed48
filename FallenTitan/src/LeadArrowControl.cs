/*
 * Pulses a red arrow's alpha between 1 and 0.1 after a start delay staggered by the object's
 * numeric name. It destroys the arrow when the local player enters its trigger.
 */
using UnityEngine;
using FallenTitan;

public class LeadArrowControl
    : MonoBehaviour
{
    Material m_Material = null;

    float m_AlphaChangeSpeed = 0.0f;
    bool m_IsAlphaChange = false;
    float m_CurrentTime = 0.0f;
    readonly float m_CycleTime = 0.8f; 
    readonly float m_AlphaButton = 0.1f;
    bool m_AlphaLess = true;
    float m_CurrentAlpha = 1.0f;
    float m_StartTime = -1.0f;

    readonly int m_CycleCount = 10;
    // Use this for initialization
	void Start () 
    {
        // (1 - 0.1) / 0.8 = 1.125 per second, so each fade down or up takes 0.8 seconds.
        m_AlphaChangeSpeed = (1.0f - m_AlphaButton) / (m_CycleTime);

        if (transform.parent != null)
        {
            MeshRenderer renderer = GetComponentInChildren<MeshRenderer>();
            if (renderer != null)
            {
                // renderer.material gives this arrow its own material instance, so changing its
                // colour leaves other arrows alone. With no parent it stays null and the arrow
                // never pulses.
                m_Material = renderer.material;
            }
        }
        //set start time
        int index = 0;
        if (int.TryParse(name, out index))
        {
            int mod = index % m_CycleCount;
            // An arrow named "13" gets mod 3 and starts after 0.08 * 3 = 0.24 seconds. A
            // non-numeric name leaves m_StartTime at -1, so the pulse never starts.
            m_StartTime = (m_CycleTime / m_CycleCount) * mod;
        }
	}
	
	// Update is called once per frame
	void Update () 
    {
        if (!m_IsAlphaChange)
        {
            if (m_StartTime != -1.0f)
            {
                m_CurrentTime += Time.deltaTime;
                if (m_CurrentTime >= m_StartTime)
                {
                    m_IsAlphaChange = true;
                }
            }
            return;
        }
        if (m_Material == null)
            return;
        if (m_AlphaLess == true)
        {
            m_CurrentAlpha -= m_AlphaChangeSpeed * Time.deltaTime;
            if (m_CurrentAlpha <= m_AlphaButton)
            {
                m_AlphaLess = false;
            }
        }
        else
        {
            m_CurrentAlpha += m_AlphaChangeSpeed * Time.deltaTime;
            if (m_CurrentAlpha >= 1.0f)
            {
                m_AlphaLess = true;
            }
        }

        m_Material.color = new Color(0.91f, 0.16f, 0.16f, m_CurrentAlpha);
	}

    void OnTriggerEnter(Collider other)
    {
        FTPlayerLocal player = other.GetComponent<FTPlayerLocal>();
        if(player == null)
            return;
        GameObject.Destroy(gameObject);
    }
}
