/*
 * Holds a text asset in a public field for other code or the editor to set.
 */
using UnityEngine;

public class FTLoading : MonoBehaviour 
{
	
	public TextAsset tips;

}
