using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The hall menu of the main screen: holds the buttons of its systems, as they stand under it.
/// </summary>
public class Hall_Listen : MonoBehaviour
{
    public List<GTUIImageButton> button_list = new List<GTUIImageButton>();

    void Awake()
    {
        button_list.Clear();
        button_list.AddRange(GetComponentsInChildren<GTUIImageButton>(true));
    }
}
