/*
 * On start, finds the panel and its background under fixed child paths, moves this object one unit
 * further along z, and scales the background to the screen's pixel size.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

public class UIMaskPanel : MonoBehaviour
{

    private Transform _MaskBg;
    private Transform _Panel;

	// Use this for initialization
	void Start ()
	{
	    _Panel = transform.Find("Camera/Anchor/Panel");
        if (_Panel == null)
	    {
	        Helper.Log("UIMaskPanel Load Panel error");
            return;
	    }
        _MaskBg = transform.Find( "Camera/Anchor/Panel/BG" );
        if( _MaskBg == null )
        {
            Helper.Log("UIMaskPanel Load BG error");
        }
	    transform.localPosition = new Vector3( transform.localPosition.x , transform.localPosition.y , transform.localPosition.z + 1);
        // A 1920x1080 screen gives the background a scale of (1920, 1080, 1).
        _MaskBg.localScale = new Vector3(Screen.width, Screen.height, 1);
    }

	// Update is called once per frame
	void Update () {
	}
}
