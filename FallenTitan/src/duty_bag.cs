using UnityEngine;

/// <summary>
/// The task bag window: while it is open getinstance gives it, so a bag change refreshes it too.
/// </summary>
public class duty_bag : MonoBehaviour
{
    private static duty_bag m_Instance = null;

    public static duty_bag getinstance()
    {
        return m_Instance;
    }

    void Awake()
    {
        m_Instance = this;
    }

    void OnDestroy()
    {
        if (m_Instance == this)
        {
            m_Instance = null;
        }
    }
}
