/*
 * Declares queen, a MonoBehaviour with no members or behaviour.
 */
using UnityEngine;
using PBMessage;

public class queen : MonoBehaviour {
}
