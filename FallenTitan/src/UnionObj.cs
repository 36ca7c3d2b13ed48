/*
 * Pairs a list-row GameObject with the gang role it shows.
 */
using UnityEngine;
using PBMessage;

public class UnionObj
{
    public GameObject obj;
    public GM_GangRole role;
}
