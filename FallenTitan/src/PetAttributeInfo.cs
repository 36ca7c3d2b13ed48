/*
 * Plain data holding a pet's hit points, attack and defense values.
 */
using UnityEngine;

public class PetAttributeInfo
{
		public int HP;
		public int Attack;
		public int Defense;
}
