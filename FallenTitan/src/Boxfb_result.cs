/*
 * Drives the box battle's end screen. ChangePage swaps the Timecount anchor for TimeLimited, and
 * two seconds later asks the Model_BoxFB model to open the result panel. Other helpers return to
 * the city, load icons from the pak and set frame sprites.
 */
using UnityEngine;
using FallenTitan;
public class Boxfb_result : MonoBehaviour {
	
	private BaseModel model;
	static Boxfb_result m_instance;
	static Boxfb_result getinstance()
	{
		return m_instance;
	}
	void Start () {
		m_instance = this;
		model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_BoxFB);
	}
	
	private void ChangePage()
	{
		Transform Anchor = this.gameObject.transform.Find("Camera/Anchor/Timecount");
		Transform Anchor2 = this.gameObject.transform.Find("Camera/Anchor/TimeLimited");
		Anchor.gameObject.SetActive(false);
		Anchor2.gameObject.SetActive(true);
		// Invoke finds the method by name, so renaming ShowResult breaks this delayed call without
		// a compile error.
		Invoke("ShowResult",2.0f);
	}
	private void ShowResult()
	{
		this.model.notifyfunction("OpenResultPanel",null);
	}
	
	private void Returncity()
	{
		string audioname = "uieffect/OpenWindow.mp3";
		StartCoroutine(AudioManager.singleton().playEff(audioname));
		FTCharacterManager.GetManager().ReturnCity(false);
	}
	int height(int count)
	{
		return -1;
	}
	public void setTexture(UITexture m_ico,string texturename)
	{
		if (m_ico != null)
		{
			PakFileManager manager = PakFileManager.getInstance();
			if (manager == null)
			{
				return ;
			}
			m_ico.material = null;
			m_ico.mainTexture = manager.getTextureFromPak("icon/"+texturename) as Texture;
			m_ico.shader = Shader.Find("Unlit/Transparent Colored");
		}
	}
	private void AddColor(Transform find_color,int color)
	{
		UISprite spriteColor = find_color.gameObject.GetComponent<UISprite>();
		
		find_color.transform.localScale = new Vector3(73,73,1);
		
		// Colors 1 to 5 pick sprites kuang-1 to kuang-5. Other values keep the current sprite but
		// still get the 73x73 scale.
		if (color > 0 && color < 6)
		{
			spriteColor.spriteName = "kuang-"+color;
		}
	}
}
