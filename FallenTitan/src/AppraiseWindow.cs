/*
 * Declares an empty window type deriving from GTWindow, with only a parameterless constructor.
 */
using UnityEngine;
using ZalveFen;

//评价窗口
public class AppraiseWindow : GTWindow
{
    public AppraiseWindow ()
    {
    }
}
