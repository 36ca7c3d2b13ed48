/*
 * Holds a button transform, its parent, a direction, a string, and counters; it has no behavior.
 */
using UnityEngine;

public class ViewObj
{
		public Transform button;

		public Transform parent;

		public DirecTion direction;

		public string show;

		public int posi;

		public bool complete;

		public int total;
}
