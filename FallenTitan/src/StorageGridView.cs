/*
 * Unity component whose start and per-frame hooks are both empty.
 */
using UnityEngine;
using PBMessage;

public class StorageGridView : MonoBehaviour 
{
	#region 

	#region 默认调用

    void Start()
    {
    }

    void Update()
    {

    }
	#endregion
	#endregion
}
