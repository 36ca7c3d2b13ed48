/*
 * Shows a 300-step countdown on three digit sprites named Sprite 1 to Sprite 3, stepping once per
 * second of frame time. After each step it passes the elapsed count to the child xShow. Start
 * writes the starting digits. Update advances count until it reaches maxcount, when the display
 * reads 000 and stepping stops.
 */
using UnityEngine;
public class ForTimebackcount :MonoBehaviour{
	private int first = 0;
	private int second = 0;
	private int third = 0;
	private int four = 0;
	private bool now_start;
	private int count;
	private int maxcount;
	private float m_change_time = 1.0f;
	private float m_current_time;
	private string TimeString;
	private xShow xshow;
	void SetTimeString()
	{
	}
	void Awake()
	{
		xshow = this.gameObject.GetComponentInChildren<xShow>();
	}
	void Start () {
		count = 0;
		maxcount = 300;
		Transform first_time = this.gameObject.transform.Find("Sprite 1");
		UISprite input1 = first_time.GetComponent<UISprite>();
		
		Transform second_time = this.gameObject.transform.Find("Sprite 2");
		UISprite input2 = second_time.GetComponent<UISprite>();
		
		Transform third_time = this.gameObject.transform.Find("Sprite 3");
		UISprite input3 = third_time.GetComponent<UISprite>();
		TimeString = maxcount.ToString();
		
		// TimeString is maxcount's text, so 300 gives 3, 0, 0. Reading three fixed positions needs
		// maxcount to have at least three digits.
		first = System.Convert.ToInt32(TimeString.Substring(0,1));
		second = System.Convert.ToInt32(TimeString.Substring(1,1));
		third = System.Convert.ToInt32(TimeString.Substring(2,1));
		
		input1.spriteName = first.ToString();
		input2.spriteName = second.ToString();
		input3.spriteName = third.ToString();
		now_start = true;
	}
	
	// Update is called once per frame
	void Update () {
		if(now_start)
		{
			if(count < maxcount)
			{
				m_current_time+=Time.deltaTime;
				if(m_current_time >= m_change_time)
				{
					// Resetting to 0 drops any time beyond the threshold, so each step waits at
					// least m_change_time.
					m_current_time = 0;
					count++;
					UpDateSprite();
					ShowSpot();
				}
			}
		}
	}
	
	private void UpDateSprite()
	{
		string countstr = (maxcount - count).ToString().PadLeft(TimeString.Length, '0');
		// The remaining value is padded with leading zeros, for example 99 shows as 099, so
		// every sprite updates.
		for(int i = 0;i < countstr.Length;i++)
		{
			int length = System.Convert.ToInt32(countstr.Substring(i,1));
			Transform sprite_time = this.gameObject.transform.Find("Sprite "+(i+1));
			ChangeSprirte change = sprite_time.GetComponent<ChangeSprirte>();
			// Only digits that differ from the value cached in ChangeSprirte.Data are reassigned.
			// Going from 299 to 298, only Sprite 3 changes.
			if(length != change.Data)
			{
				change.Data = length;
				UISprite input = sprite_time.GetComponent<UISprite>();
				input.spriteName = change.Data.ToString();
			}
		}
	}
	
	private void ShowSpot()
	{
		xshow.ShowSpot(count);
	}
}
