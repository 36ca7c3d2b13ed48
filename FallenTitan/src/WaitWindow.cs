/*
 * init switches the background on or off and places the spinner. setLabel gives its text to every
 * WaitLabelShow below the window, including inactive ones, which it switches on.
 */
using UnityEngine;

/// <summary>
/// 请求等待等待窗口界面
/// </summary>
public class WaitWindow : GTWindow
{
    public WaitWindow()
    {
    }
	
    public void init(bool hasBg, Vector2 chryPos)
    {
        transform.Find("Camera/Anchor/Panel/bg").gameObject.SetActive(hasBg);
        Transform chryShow = transform.Find("Camera/Anchor/Panel/chrysanthemumShow");
        if (chryShow != null)
        {
            if (chryPos == Vector2.zero)
            {
                chryShow.localPosition = Vector3.zero;
            }
            else
            {
                // A zero position centres the spinner. Any other value is taken as screen
                // coordinates and moved to a centre origin, so (640, 360) on a 1280x720 screen
                // gives (0, 0).
                chryShow.localPosition = new Vector3(chryPos.x - Screen.width / 2f, chryPos.y - Screen.height / 2f, 0);   	
            }
        }
    }
	
	// Update is called once per frame
	void Update () 
    {
	
	}
	
	public void setLabel(string str)
	{
		if(string.IsNullOrEmpty(str))
		{
			return;
		}
		WaitLabelShow[] labs = gameObject.GetComponentsInChildren<WaitLabelShow>(true);
		
		foreach(WaitLabelShow item in labs)
		{
			item.gameObject.SetActive( true );
			item.setShowStr(str);
		}
	}
}
