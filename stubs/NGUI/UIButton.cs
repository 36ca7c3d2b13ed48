// Stands in for NGUI's UIButton: the plain button component that marks an object as a button.
using UnityEngine;

public class UIButton : MonoBehaviour
{
}
