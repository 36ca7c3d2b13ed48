using ZalveFen;

/// <summary>
/// The 3v3 arena of the limited activities: opens its room (house) window and its ranking window.
/// </summary>
public class PK3V3_Model : BaseModel
{
	public PK3V3_Model() : base(Model_Type.Model_PK3V3)
	{
	}

	public void Open3V3House()
	{
		GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
		GTWindowManager.OpenWindow(scene, "ui/scene_3v3/house", GTWindow.WindowLayer.SubWindow, typeof(FTWindow3V3));
	}

	public void Open3V3FBUI()
	{
		GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
		GTWindowManager.OpenWindow(scene, "ui/scene_3v3/ui", GTWindow.WindowLayer.SubWindow, typeof(FTWindow3V3));
	}
}
