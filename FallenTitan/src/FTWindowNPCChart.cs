using ZalveFen;

/// <summary>
/// The window of a talk with an NPC: knows the NPC it was opened for, and opens from it that
/// NPC's shop or the equipment unsealing.
/// </summary>
public class FTWindowNPCChart : GTWindow
{
    private int m_npc_id;

    public void SetNPCID(int npcid)
    {
        m_npc_id = npcid;
    }

    public int GetNPCID()
    {
        return m_npc_id;
    }

    /// <summary>
    /// Closes the talk and opens the NPC's shop of that type; the shop asks for its goods once
    /// open.
    /// </summary>
    public void OpenNpcShopUI(int npcid, int shoptype)
    {
        BaseModel model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_NpcShop);
        if (model != null)
        {
            NpcShop_Info info = new NpcShop_Info();
            info.npc_id = npcid;
            info.npcshop_type = shoptype;
            model.notifyfunction("SetNpcShopInfo", info);
        }
        GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
        CloseWindow();
        GTWindowManager.OpenWindow(scene, "ui/scene_NPC_Shop/ui", GTWindow.WindowLayer.SubWindow, typeof(FTWindowNPCShop));
    }

    /// <summary>
    /// Closes the talk and opens the unsealing of equipment.
    /// </summary>
    public void OpenRelieveSeal()
    {
        GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
        CloseWindow();
        GTWindowManager.OpenWindow(scene, "ui/scene_role_info/relieve_seal_ui", GTWindow.WindowLayer.SubWindow, typeof(FTWindowSmithy));
    }

    /// <summary>
    /// Tells the player that what they picked is not open yet.
    /// </summary>
    public void FuntionNotOpenPromotion()
    {
        PromptMessage.GetInterface().notifyOneEvent(Localization.Localize("no system open 1"));
    }

    public void CloseWindow()
    {
        GTWindowManager.closeWindow(gameObject);
    }
}
