/*
 * Hides this object tree at start, reactivating it delayTime seconds later.
 */
using UnityEngine;

public class Delay : MonoBehaviour
{
    public float delayTime = 1f;

    void Start()
    {
        gameObject.SetActiveRecursively(false);
        Invoke("DelayFunc", delayTime);
    }

    void DelayFunc()
    {
        gameObject.SetActiveRecursively(true);
    }
}
