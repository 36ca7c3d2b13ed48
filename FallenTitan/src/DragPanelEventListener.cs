/*
 * Passes press and drag events on this object to the assigned UIDraggablePanel, dropping the drag
 * delta.
 */
using UnityEngine;

public class DragPanelEventListener:MonoBehaviour
{
    public UIDraggablePanel dp;

    void OnPress(bool pressed)
    {
        if (dp != null)
        {
            dp.Press(pressed);
        }
    }

    void OnDrag(Vector2 delta)
    {
        if (dp != null)
        {
            dp.Drag(); 
        }
    }
}
