/*
 * Shows a battle outcome. Show starts a coroutine that waits 0.8 seconds, looks up the success and
 * lose panels under fixed child paths, and activates exactly one of them. TopFightWait waits 3.5
 * seconds, opens a dialog window in the character manager's current scene, then closes the window
 * this component sits under.
 */
using UnityEngine;
using System.Collections;
using ZalveFen;
using FallenTitan;

public class FightBattle_result : MonoBehaviour {

    public Transform find_success;
    public Transform find_failed;

    bool t_result;


    void closewindow()
    {
        // Searches this object and its parents for the enclosing window; if there is none, nothing
        // is closed.
        GTWindow child00 = NGUITools.FindInParents<GTWindow>(this.gameObject);
        if (child00 != null)
            GTWindowManager.CloseWindow(ref child00);
    }
	
    public void Show(bool result)
    {
        StartCoroutine(ShowResult(result));
    }

    IEnumerator ShowResult(bool result)
    {
        yield return new WaitForSeconds(0.8f);

        // The inspector references are overwritten by path lookup each time, and both children
        // must exist at these paths because the results are used without a null check.
        find_success = gameObject.transform.Find("Camera/Anchor/Panel/success");
        find_failed = gameObject.transform.Find("Camera/Anchor/Panel/lose");

        if (result == true)
        {
            find_success.gameObject.SetActive(true);
            find_failed.gameObject.SetActive(false);
        }
        else
        { 
            find_success.gameObject.SetActive(false);
            find_failed.gameObject.SetActive(true);
        }

    }


    IEnumerator TopFightWait()
    {
        yield return new WaitForSeconds(3.5f);
        GTScene scene = FTCharacterManager.GetManager().GetScene();
        GTWindowManager.OpenWindow(scene, "ui/scene_kessen/dialog_ui", GTWindow.WindowLayer.SubWindow, typeof(FTwindowforopen));
        closewindow();
    }

}
