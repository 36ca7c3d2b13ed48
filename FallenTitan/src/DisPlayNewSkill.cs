/*
 * Declares a callback type that takes a name, an is_show flag and a Unity Vector3, and returns
 * nothing.
 */
using UnityEngine;

public delegate void DisPlayNewSkill(string name, bool is_show, Vector3 vec);
