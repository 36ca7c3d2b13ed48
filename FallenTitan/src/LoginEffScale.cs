/*
 * Widens the effect on screens wider than 3:2 by scaling x and y by the aspect ratio over 1.5, for
 * example 1.185 at 1920x1080.
 */
using UnityEngine;

public class LoginEffScale : MonoBehaviour {

    // Use this for initialization
    void Start()
    {
        float aspectRatioAddjust = (float)Screen.width / (float)Screen.height / 1.5f;
        if (aspectRatioAddjust > 1.0f)
        {
            transform.localScale = new Vector3(aspectRatioAddjust * transform.localScale.x,
                aspectRatioAddjust * transform.localScale.y, transform.localScale.z);
        }
    }
}
