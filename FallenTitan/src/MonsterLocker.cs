/*
 * Shows one lock marker on a character. The marker prefab is loaded on first use and then reused,
 * and each lockCharacter call reparents it to the given character's object, resets its local
 * transform and sets its layer to match. If loading fails or the character has no object, the
 * coroutine ends without moving the marker.
 */
using System;
using System.Collections.Generic;

using System.Collections;

using ZalveFen;
using UnityEngine;

using FallenTitan;

class MonsterLocker
{
    GameObject m_Object = null;

    public MonsterLocker()
    {
    }

    public IEnumerator lockCharacter(Character ch)
    {
        if (m_Object == null)
        {
            String fileName = "effect/SceneEff/effect/3d/lock.prefab";
            GTResourceManager.GameObjectHolder holder = new GTResourceManager.GameObjectHolder();
            yield return FTSceneManager.GetManager().StartCoroutine(GTResourceManager.CreateGameObjectAsyncFromAssetBundle(holder, fileName, true));
            m_Object = holder.obj;
        }

        if (m_Object == null)
        {
            yield break;
        }

        if (ch == null || ch.obj == null)
        {
            yield break;
        }

        // Reparenting the same marker removes it from any character locked before.
        m_Object.transform.parent = ch.obj.transform;
        m_Object.transform.localPosition = Vector3.zero;
        m_Object.transform.localRotation = Quaternion.identity;
        m_Object.transform.localScale = Vector3.one;

         GTSceneManager.SetLayerRecursively(m_Object, GTSceneManager.GetLayer(ch.layer));
    }
}
