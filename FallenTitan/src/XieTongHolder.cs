/*
 * Creates a GameObject named XieTongHolder carrying this component on the first singleton() call
 * and returns that component on every later call.
 */
using UnityEngine;

public class XieTongHolder:MonoBehaviour {
	
	private static XieTongHolder p_Sin = null;
	public static XieTongHolder singleton() {
		if(p_Sin == null) {
			GameObject obj = new GameObject("XieTongHolder");
			p_Sin = obj.AddComponent<XieTongHolder>();
		}
		return p_Sin;
	}
}
