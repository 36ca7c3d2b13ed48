/*
 * On start, gives every UILabel under this object, inactive ones included, a default bitmap font
 * if it has none, and attaches a dynamic font to each label's font.
 */
using UnityEngine;

public class RestorePrefabRes : MonoBehaviour {

	// Use this for initialization
    void Start()
    {
        UILabel[] vpLabelArr = gameObject.transform.GetComponentsInChildren<UILabel>(true);

        for (int i = 0; i < vpLabelArr.Length; i++)
        {
            UILabel rUILabel = vpLabelArr[i];
            if (rUILabel.font == null)
            {
                rUILabel.font = Resources.Load("font/size21", typeof(UIFont)) as UIFont;
            }
            UIFont rFont = rUILabel.font;
            rFont.dynamicFont = Resources.Load("font/msyh", typeof(Font)) as Font;
        }
    }
}
