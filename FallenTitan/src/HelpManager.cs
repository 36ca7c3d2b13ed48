/*
 * Lazily created single instance that opens the help window in the current scene and, in the
 * window callback, tells its Help_UpdateView which help entry to show.
 */
using UnityEngine;

public class HelpManager
{
    private static HelpManager m_help_manager_instance;
    private Help_Layer m_current_layer = Help_Layer.Union_system;

    private HelpManager()
    {
    }

    public static HelpManager GetInstance()
    {
        if (m_help_manager_instance == null)
        {
            m_help_manager_instance = new HelpManager();
        }
        return m_help_manager_instance;
    }

    public void OpenHelpWindow(Help_Layer layer)
    {
        OpenHelpWindow(layer, GTWindow.WindowLayer.SubWindow);
    }

    public void OpenHelpWindow(Help_Layer layer, GTWindow.WindowLayer winLayer)
    {
        GTScene curScene = ZalveFen.GTSceneManager.GetManager().GetCurrentScene();
        // The layer is stored before opening because HelpCallback reads it when the window
        // arrives, so the window shows the layer from the most recent call.
        m_current_layer = layer;
        ZalveFen.GTWindowManager.OpenWindow(curScene, "ui/scene_help/ui", winLayer, typeof(FTWindowHelp), HelpCallback);
    }

    private void HelpCallback(GTWindow wind)
    {
        if (wind == null)
        {
            return;
        }
        Help_UpdateView view = wind.gameObject.GetComponent<Help_UpdateView>();
        if (view != null)
        {
            view.DisplayHelpText(m_current_layer);
        }
    }
}
