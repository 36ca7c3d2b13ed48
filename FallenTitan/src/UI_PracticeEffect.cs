/*
 * Pulses a UISprite's alpha up to 1 and down to 0.1 at 0.7 per second; Set copies another
 * instance's alpha and direction so several pulses run in phase.
 */
using UnityEngine;

public class UI_PracticeEffect : MonoBehaviour
{
		private UISprite sprite;
		public bool direction = true;
		
		/// <summary>
		/// Reads 0 until Start has fetched the sprite.
		/// </summary>
		public float Alpha{ get{return (sprite != null)?sprite.alpha:0;}}
		
		void Start ()
		{
				sprite = GetComponent<UISprite>();
		}

		public void Set(UI_PracticeEffect pe)
		{
				if (pe != null && sprite != null)
				{
					sprite.alpha = pe.Alpha;
				}
				if (pe != null)
				{
					direction = pe.direction;
				}
		}
		
		void Update ()
		{
				if (sprite != null)
				{
					if (direction)
					{
						Forward ();
					}
					else
					{
						Back ();
					}
				}
		}

		private void Forward()
		{
				float alpha = sprite.alpha;
				alpha += 0.7f * Time.deltaTime;
				if (alpha > 1)
				{
					alpha = 1;
					direction = false;
				}
				sprite.alpha = alpha;
		}
		
		private void Back()
		{
				float alpha = sprite.alpha;
				alpha -= 0.7f * Time.deltaTime;
				if (alpha < 0.1f)
				{
					alpha = 0.1f;
					direction = true;
				}
				sprite.alpha = alpha;
		}
}
