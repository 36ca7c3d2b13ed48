/*
 * Shows a notice that an elite or boss stage is unlocked, filling in its name, clears the ChooseFB
 * model's Unlock flag, and closes its window after 1.5 seconds.
 */
using UnityEngine;
using System.Collections;

public class UnlockElite : MonoBehaviour 
{
	void Start () 
    {
	
	}

    void Update()
    {
    }
	
    public void ShowUnlock(int chapter,string name)
    {
        Transform panel = this.gameObject.transform.Find("Camera/Anchor/Panel");        
        Transform elite = panel.transform.Find("Elite");                
        Transform boss = panel.transform.Find("Boss");
        // Chapter 3 shows the Elite panel; any other chapter shows the Boss panel, and the other
        // panel is hidden.
        if (chapter == 3)
        {
            Transform label = elite.transform.Find("Label name");
            UILabel laEli = label.GetComponent<UILabel>();
            laEli.text = name;

            elite.gameObject.SetActive(true);
            boss.gameObject.SetActive(false);
        }
        else
        {
            Transform label = boss.transform.Find("Label name");
            UILabel laBos = label.GetComponent<UILabel>();
            laBos.text = name;
            boss.gameObject.SetActive(true);
            elite.gameObject.SetActive(false);
        }
        ChooseFBModel model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_ChooseFB) as ChooseFBModel;
        model.Unlock = false;

        StartCoroutine(CloseWindow());
    }

    IEnumerator CloseWindow()
    {
        // Waits 1.5 seconds, then closes the enclosing GTWindow if one is found.
        yield return new WaitForSeconds(1.5f);
        GTWindow win = NGUITools.FindInParents<GTWindow>(gameObject);
        if (win != null)
        {
            ZalveFen.GTWindowManager.CloseWindow(ref win);
        }
    }
}
