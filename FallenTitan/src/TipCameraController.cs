/*
 * Keeps the attached camera enabled while any show request is outstanding. SetShowCamera and
 * SetHideCamera raise and lower a count, and CheckShowCamera switches the camera to match, so
 * calls should come in pairs.
 */
using UnityEngine;
using ZalveFen;
using FallenTitan;

public class TipCameraController : MonoBehaviour 
{
	private Camera curCamera = null;
	
	private int lockCameraNum = 0;//锁定照相机的计算器
	// Use this for initialization
	void Start () 
	{
		curCamera = transform.GetComponent<Camera>();
		// With no requests yet, this disables the camera at startup.
		CheckShowCamera();
	}
	
	public void SetShowCamera()
	{
		lockCameraNum++;
		CheckShowCamera();
	}
	
	public void SetHideCamera()
	{
		lockCameraNum--;
		// Extra hide calls cannot push the count below zero, so one later show enables the camera
		// again.
		if(lockCameraNum<0)
			lockCameraNum=0;
		CheckShowCamera();
	}
	
	private void CheckShowCamera()
	{
		if(curCamera != null)
		{
			if(lockCameraNum > 0 && curCamera.enabled == false)
			{
				curCamera.enabled = true;
				
			}
			else if(lockCameraNum <= 0 && curCamera.enabled == true)
			{
				curCamera.enabled = false;
				
			}	
		}
	}
		
}
