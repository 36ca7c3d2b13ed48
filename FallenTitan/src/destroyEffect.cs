using UnityEngine;

/// <summary>
/// Takes a one-shot effect away once it has played (lifeTime seconds after it starts) and then
/// tells its owner through destroyEnd.
/// </summary>
public class destroyEffect : MonoBehaviour
{
	public float lifeTime = 3.0f;

	public DestroyEffectEnd destroyEnd;

	void Start()
	{
		Invoke("EffectEnd", lifeTime);
	}

	void EffectEnd()
	{
		if (destroyEnd != null)
			destroyEnd();
		Destroy(gameObject);
	}
}
