/*
 * Holds a wave's id, trigger flag, strongholds and trigger box, and tests positions against the
 * box on X and Z, ignoring height.
 */
using System.Collections.Generic;
using UnityEngine;

class WaveInfo
{
    public Bounds triggerBox;
    public bool isTriiger = false;
    public int waveId;
    public List<FTNPCStronghold> smallWave = new List<FTNPCStronghold>();

    public bool isInBox(Vector3 pos)
    {
        Vector2 a = new Vector2(triggerBox.center.x - pos.x, triggerBox.center.z - pos.z);
        // The limit is the full box size, so an extents.x of 2 accepts an X offset of up to 4.
        Vector3 b = triggerBox.extents * 2;

        if (System.Math.Abs(a.x) > b.x)
        {
            return false;
        }

        if (System.Math.Abs(a.y) > b.z)
        {
            return false;
        }
        return true;
    }

}
