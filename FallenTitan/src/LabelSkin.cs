using UnityEngine;

/// <summary>
/// Gives the UILabel on its object one of the text colours of ColorSet.
/// </summary>
public class LabelSkin : MonoBehaviour
{
    public TxtColor showColor = TxtColor.Default;

    void Start()
    {
        RefresShowNow();
    }

    /// <summary>
    /// Applies showColor to the label at once.
    /// </summary>
    public void RefresShowNow()
    {
        UILabel label = GetComponent<UILabel>();
        if (label != null)
        {
            label.color = Utility.StringToColor("[" + ColorSet.getColorStr(showColor) + "]");
        }
    }
}
