/*
 * Opens the compose view for the good given through setgood, from a control inside the outfit
 * window. Awake finds the enclosing outfit window and its equip list panel. OpenComposeDetailView
 * hides that panel, then either reuses the window cached in the static m_ui or asks the window
 * manager to open it, with OpenComposeView as the callback. Because m_ui is static, every instance
 * of this component shares one cached window.
 */
using UnityEngine;

public class CanEncompose : MonoBehaviour {
    static GTWindow m_ui;
    ComposeGood good;
    Ui_Outfit_Cloth outfit;
    Transform find_euiplist;
    public ComposeGood setgood
    {
        set { good = value; }
    }
	// Use this for initialization
    void Awake()
    {
        outfit = NGUITools.FindInParents<Ui_Outfit_Cloth>(gameObject);
        if (outfit == null)
        {
            Helper.LogError("CanEncompose.cs error ! .Can't find outfit gameobject ");
            return;
        }
        find_euiplist = outfit.transform.Find("Camera/Anchor/Panel equiplist");
    }
	void Start () {
	
	}

    /// <summary>
    /// On the first call m_ui is null, so the window manager opens the window and then calls
    /// OpenComposeView. Later calls pass the cached window straight to OpenComposeView.
    /// </summary>
    void OpenComposeDetailView(GameObject go)
    {
        if (find_euiplist.gameObject.activeSelf == true)
        {
            find_euiplist.gameObject.SetActive(false);
        }
        if (null != m_ui)
        {
            OpenComposeView(m_ui);
        }

        else
        {
            GTScene curScene = ZalveFen.GTSceneManager.GetManager().GetCurrentScene();
            ZalveFen.GTWindowManager.OpenWindow(curScene, "ui/scene_smithy/composeView", GTWindow.WindowLayer.GrandsonWindow, typeof(FTWindowCompose),
                          OpenComposeView, true, false);

        }
    }
    void OpenComposeView(GTWindow ui)
    {
        if (null == ui)
        {
            return;
        }
        UI_ComposeView si = ui.gameObject.GetComponent<UI_ComposeView>();
        if (null == si)
        {
            si = ui.gameObject.AddComponent<UI_ComposeView>();
        }
        // ResetView(null) runs only the first time a window reaches this method, before m_ui
        // caches it. Later calls just initialise the view again with the current good.
        if (null == m_ui)
        {
            si.ResetView(null);
        }
        m_ui = ui;
        si.Init(good);
        si.SetComposeGood(good);
    }
}
