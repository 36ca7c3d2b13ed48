using UnityEngine;

/// <summary>
/// Empty template of the NcEffectBehaviour message methods; it adds no behaviour.
/// </summary>
public class EffectScriptSample : NcEffectBehaviour
{
    // Use this for initialization.
    void Awake()
    {
    }

    // Use this for initialization.
    void Start()
    {
    }

    // Update is called once per frame.
    void Update()
    {
    }

    void FixedUpdate()
    {
    }

    public void LateUpdate()
    {
    }

    void OnDrawGizmos()
    {
    }
}
