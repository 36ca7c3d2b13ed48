/*
 * Declares a MonoBehaviour component with no fields or methods of its own.
 */
using UnityEngine;
using FallenTitan;
using PBMessage;

public class RugggednessUIEvent : MonoBehaviour
{

}
