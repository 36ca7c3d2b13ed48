/*
 * Spins its object about the local z axis by angel degrees every physics step.
 */
using UnityEngine;

public class rotation : MonoBehaviour
{
    public float angel = 0.5f;
    // Use this for initialization
    void Start()
    {
    }

    void FixedUpdate()
    {
        transform.Rotate(0f, 0f, angel);
    }
}
