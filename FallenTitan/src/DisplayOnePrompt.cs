/*
 * Declares a callback type that takes a Unity Vector3, a message string and a showIcon flag, and
 * returns nothing.
 */
using UnityEngine;

public delegate void DisplayOnePrompt(Vector3 vec, string message, bool showIcon);
