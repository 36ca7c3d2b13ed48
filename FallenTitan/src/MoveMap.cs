/*
 * Forwards press and drag input to the assigned ChooseFB_Listen, and ignores it when none is set.
 */
using UnityEngine;

public class MoveMap : MonoBehaviour
{
	public ChooseFB_Listen chooseFB_Listen;
	
	public void OnPress(bool press)
	{
		if(chooseFB_Listen != null){
			chooseFB_Listen.OnPress(press);	
		}
	}
	
	public void OnDrag(Vector2 delta)
	{
		if(chooseFB_Listen != null){
			chooseFB_Listen.OnDrag(delta);
			
		}
	}
}
