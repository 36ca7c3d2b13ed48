/*
 * GTWindow subclass whose Start and Update do nothing, so all of its behavior comes from GTWindow.
 */
using UnityEngine;
using FallenTitan;
using ZalveFen;

public class FTWindowsGuide : GTWindow
{
    private void Start()
    {

    }

    private void Update()
    {

    }
}
