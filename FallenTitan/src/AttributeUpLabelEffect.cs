/*
 * Animates a change in a number on a UILabel. SetNewValue, or the Replay flag, spawns a copy of
 * the label that shows the signed difference and tweens it. When that tween ends, the original
 * label counts from the old value to the new one. The copy pops in scale and then rises, and its
 * finishing callback destroys it and switches on the per-frame count in Update. The step size is
 * chosen so the count takes at most about m_alltime seconds at m_secondstimes ticks per second.
 */
using UnityEngine;

public class AttributeUpLabelEffect : MonoBehaviour
{
	private GameObject clone;
	public int ValueFrom;
	public int ValueTo;
	private int AddVaule;
	public UILabel m_label;
	public bool Replay;
	/// <summary>
	/// True while the count is running: MoveOnFinish sets it, and it is cleared when ValueTo is
	/// reached or on disable.
	/// </summary>
	private bool Playfinish;
	private float m_begintime;
	private string str_value="+0";
	private bool derection=true;
	private int m_speed = 1;
	private float m_timespace = 0.05f;
	private float m_secondstimes = 20f;
	private float m_alltime = 2f;
	
	// Use this for initialization
	void Start ()
	{
		if(m_label==null)
		{
			m_label=transform.GetComponent<UILabel>();
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(Playfinish)
		{
			if(Time.time-m_begintime>m_timespace)
			{
				AddValueOneByOne();
				m_begintime=Time.time;
			}
		}
	}
	
	void OnDisable()
	{
		// Destroying the copy here also means its tween never calls MoveOnFinish, so no count
		// starts.
		Playfinish=false;
		if(clone!=null)
		{
			Destroy(clone);
		}
	}
	
	void AddValueOneByOne()
	{
		if(derection)
		{
			if(ValueFrom<ValueTo)
			{
				SetLabelValue(ValueFrom);
				// Values may step past ValueTo; the else branch then writes ValueTo exactly.
				ValueFrom+=m_speed;
			}
			else
			{
				SetLabelValue(ValueTo);
				Playfinish=false;
			}
		}
		else
		{
			if(ValueFrom>ValueTo)
			{
				SetLabelValue(ValueFrom);
				ValueFrom-=m_speed;
			}
			else
			{
				SetLabelValue(ValueTo);
				Playfinish=false;
			}
		}
	}
	
	void SetLabelValue(int value)
	{
		if(m_label!=null)
		{
			m_label.text=value.ToString();
		}
	}
	
	public void SetNewValue(int form,int to)
	{
		ValueFrom=form;
		ValueTo=to;
		StartPlayEffect();
	}
	
	void StartPlayEffect()
	{
		AddVaule=ValueTo-ValueFrom;
		// No change means no copy and no count.
		if(AddVaule==0)
		{
			return;
		}
		m_begintime=Time.time;
		
		Playfinish=false;
		m_timespace=1/m_secondstimes;
		// The step is rounded up to a whole number. With the defaults of 2s at 20 ticks, a change
		// from 10 to 95 gives 85/40 = 2.125, so m_speed is 3 and the count lasts about 29 ticks; a
		// change of 80 gives exactly 2.
		float step=System.Math.Abs(ValueFrom-ValueTo)/(m_alltime*m_secondstimes);
		if(step>(int)step)
		{
			m_speed=(int)step+1;
		}
		else
		{
			m_speed=(int)step;
		}
		
		if(AddVaule>0)
		{
			// NGUI colour tags make the difference green when rising and red when falling.
			str_value="[00FF00]+"+AddVaule.ToString();
			derection=true;
		}
		if(AddVaule<0)
		{
			str_value="[FF0000]-"+System.Math.Abs(AddVaule).ToString();
			derection=false;
		}
		
		if(m_label==null)
		{
			m_label=transform.GetComponent<UILabel>();
		}
		
		if(m_label!=null)
		{
			clone=Instantiate(m_label.gameObject) as GameObject;
			UILabel	clonelabel=clone.GetComponent<UILabel>();
			if(clonelabel==null)
			{
				clonelabel=clone.AddComponent<UILabel>();
			}
			
			
			clonelabel.transform.parent=m_label.transform.parent;
			clonelabel.transform.localScale=m_label.transform.localScale;
			float labellength=Helper.ComputeLabelSize(m_label.gameObject).x+10f;
			// Places the copy to the right of the label, at its measured width plus 10 units.
			clonelabel.transform.localPosition=m_label.transform.localPosition+new Vector3(labellength,0f,0f);
			clonelabel.text=str_value;
			AddEffect(clonelabel);
		}
	}
	
	void MoveOnFinish(UITweener tweener)
	{
		Playfinish=true;
		if(tweener!=null)
		{
			Destroy(tweener.gameObject);
		}
		if(m_label!=null)
		{
			m_label.text=ValueTo.ToString();
		}
	}
	
	void AddEffect(UILabel label)
	{
		if(label==null)
		{
			return ;	
		}
			
		// Timeline: scale from 0.5x to 1.5x over 0.2s, back to 1x from 0.2s to 0.3s, then rise 30
		// units from 0.4s to 0.8s. Only the rise carries the finish callback.
		TweenScale scaleonce=label.gameObject.AddComponent<TweenScale>();
		scaleonce.from=label.transform.localScale*0.5f;
		scaleonce.to=label.transform.localScale*1.5f;
		scaleonce.delay=0f;
		scaleonce.method=UITweener.Method.Linear;
		scaleonce.duration=0.2f;
		
		TweenScale scaletwice=label.gameObject.AddComponent<TweenScale>();
		scaletwice.from=label.transform.localScale*1.5f;
		scaletwice.to=label.transform.localScale;
		scaletwice.delay=0.2f;
		scaletwice.method=UITweener.Method.Linear;
		scaletwice.duration=0.1f;
		
		TweenPosition tp=label.gameObject.AddComponent<TweenPosition>();
		tp.from=label.transform.localPosition;
		tp.to=label.transform.localPosition+new Vector3(0f,30f,0f);
		tp.delay=0.4f;
		tp.method=UITweener.Method.Linear;
		tp.duration=0.4f;
		tp.onFinished=MoveOnFinish;
	}
	
	public void replay()
	{
		StartPlayEffect();
	}
	
	void LateUpdate()
	{
		// An inspector trigger, cleared before replay so it fires once per setting.
		if(Replay)
		{
			Replay=false;
			replay();
		}
	}
}
