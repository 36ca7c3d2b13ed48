/*
 * MonoBehaviour with empty Start and Update, adding no behaviour.
 */
using FallenTitan;
using ZalveFen;

public class ShowForElitefb : global::UnityEngine.MonoBehaviour
{
    void Start()
    {
    }

    void Update()
    {
    }
}
