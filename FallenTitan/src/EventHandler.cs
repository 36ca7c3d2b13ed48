/*
 * Declares a global-namespace callback type that receives one Unity GameObject and returns
 * nothing.
 */
using System;
using UnityEngine;

public delegate void EventHandler(GameObject go);
