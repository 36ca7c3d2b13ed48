/*
 * Declares shared callback delegate types; the Object alias selects UnityEngine.Object, since
 * importing both System and UnityEngine makes Object ambiguous.
 */
using System;
using UnityEngine;
using ZalveFen;

using Object = UnityEngine.Object;

public delegate void GameObjectCallback(GameObject obj);
public delegate void HandlingMessage<T>(T val);

public delegate void HiddenExitButton(bool is_show);

public delegate void HiddenPointer(int point);

public delegate UnityEngine.Vector3 GetOneMainButton(SYSTEM_UNLOCK_LIST type);
