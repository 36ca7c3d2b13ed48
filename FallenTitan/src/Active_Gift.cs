/*
 * Component that attaches one GiftBagInfo entry to its GameObject for later lookup.
 */
using UnityEngine;

public class Active_Gift : MonoBehaviour
{
	public GiftBagInfo info;
}
