/*
 * Loads through the base GTModel loader and can attach a CharacterController whose center sits
 * 1.05 units above the object's origin.
 */
using UnityEngine;
using System.Collections;
using ZalveFen;

namespace ZalveFen
{
	/// <summary>
	/// 加载动作数据的model.
	/// </summary>
	public class GTAnimation: GTModel
	{
		public CharacterController controller;

		public override IEnumerator Load(string name)
		{
			return base.Load(name);
		}

		public CharacterController AddCharacterController()
		{
			controller = gameObject.AddComponent<CharacterController>();
			controller.center = new Vector3(0, 1.05f, 0);
			return controller;
		}
	}
}
