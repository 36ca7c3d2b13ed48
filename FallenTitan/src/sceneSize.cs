/*
 * Sets the child camera's orthographic size to 1 divided by a scale factor. The factor stays 1
 * inside 960x640–1280x800, or when the width and height ranges do not overlap. Example: at
 * 1920x1080, widthScale is (1.5, 2) and heightScale is (1.35, 1.6875), so the scale is 1.5 and the
 * size is about 0.667.
 */
using UnityEngine;

public class sceneSize : MonoBehaviour {

	float screenScale = 0;
	// Use this for initialization
	void Start () {
		screenScale = 1;
		Transform cameraTran = transform.Find("Camera");
		if(cameraTran)
		{
			Camera cam = cameraTran.GetComponent<Camera>();
			if(cam != null)
			{
				SetScreenScale();
				cam.orthographicSize = 1 / screenScale;
			}
		}
	}

	void SetScreenScale()
	{
		Vector2 currentScreen = new Vector2(Screen.width, Screen.height);
		Vector2 minScreen = new Vector2(960,640); // 3 : 2
		Vector2 maxScreen = new Vector2(1280,800); // 16 : 10
		
		if(currentScreen.x < minScreen.x || currentScreen.x > maxScreen.x ||
		   currentScreen.y < minScreen.y || currentScreen.y > maxScreen.y) 
		{
			Vector2 widthScale = new Vector2(currentScreen.x/maxScreen.x, currentScreen.x/minScreen.x);
			Vector2 heightScale = new Vector2(currentScreen.y/maxScreen.y, currentScreen.y/minScreen.y);
			
			if (widthScale.x < heightScale.y && heightScale.x < widthScale.y)
			{
				screenScale = Mathf.Max(widthScale.x, heightScale.x);
			}
		}
	}
}
