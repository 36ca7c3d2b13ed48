/*
 * Shows the Anchor/Prompt tip when BtnClickShowDes is invoked, and hides it again on any left
 * mouse press while it is active.
 */
using UnityEngine;

public class MonsterKillUI : MonoBehaviour
{
    Transform tipDesUI = null;
    // Use this for initialization
    void Start()
    {
        tipDesUI = transform.Find("Anchor/Prompt");
    }

    void BtnClickShowDes()
    {
        if (tipDesUI!=null)
        {
            tipDesUI.gameObject.SetActive(true);
        }
    }

    void Update()
    {
        if (Input.GetMouseButtonDown(0) && tipDesUI != null && tipDesUI.gameObject.activeSelf)
        {
            tipDesUI.gameObject.SetActive(false);
        }
    }
}
