using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Saved on a body prefab: the move offsets of one clip, as speeds that start at the given times.
/// </summary>
public class MotionMoveSaver : MonoBehaviour
{
    public string motionName = string.Empty;
    public List<float> times = new List<float>();
    public List<Vector3> speeds = new List<Vector3>();
}
