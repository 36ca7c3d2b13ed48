/*
 * Draws the fading highlight over the part of a boss HP bar just lost. createHightLight takes bars
 * from the BossHpHolder pool and sizes them from the fractional parts of source and target. Each
 * bar then fades out in Update and hands itself back through recycleHightLightBar. m_ActiveTime of
 * -1 marks an idle bar; Start and reset set it to 0.
 */
using UnityEngine;

public class MainHighLightHp : MonoBehaviour {
	BossHpHolder m_Parent;
	public UISprite m_Sprite;
	readonly float m_Length = 347;

    static readonly float m_AlhpaChangeTime = 0.4f;
    static readonly float m_AlphaChangeSpeed = 1 / m_AlhpaChangeTime;

	private float m_ActiveTime=-1;
	private readonly float m_LightStayTime = 0.01f;


    /// <returns> false 表示没有可用的管理器，不会创建；true 表示管理器是否已经创建 </returns>
    public static bool createHightLight(BossHpHolder factory,float source, float target,int deth)
    {
 
		MainHighLightHp newLightBar = factory.getHightLightBar();
		if(newLightBar != null)
		{
            // A drop of a whole unit or more lights the full width, from 1 to 0; e.g. 3.2 to 1.9.
            if (source - target >= 1f)
            {
                newLightBar.init(factory, 1, 0,deth);
            }
            else if ((int)source == (int)target)
            {
                float right = target - (int)target;
                float left = source -(int)source;
                newLightBar.init(factory, left, right,deth);
            }
            else
            {
                //设置一个前面
                float left = source - (int)source;
                // Crossing an integer boundary needs two bars: for 3.2 to 2.7 this one covers 0.2
                // to 0 and the second covers 1 to 0.7.
                newLightBar.init(factory, left, 0,deth);

                //获取还有一个
                MainHighLightHp newLightBar1 = factory.getHightLightBar();

                float right = target - (int)target;
                newLightBar1.init(factory, 1, right,-490);
            }
            return true;
		}
        return false;
	}
	// Use this for initialization
	void Start () {
		m_ActiveTime = 0;
	}

    void init(BossHpHolder factory, float left, float right,int depth)
    {
        m_Parent = factory;
        // Width is m_Length times (left - right), floored at a tiny positive scale, and the bar is
        // offset by -m_Length * right.
        float lightLength = left - right;
        if(lightLength < 0)
        {
            lightLength = 0;
        }
        if (m_Sprite != null)
        {
            m_Sprite.depth = depth;
            Transform barTran = m_Sprite.transform;
            Vector3 v3 = new Vector3(m_Length * lightLength, barTran.localScale.y, barTran.localScale.z);
            if (v3.x <= 0)
            {
                v3.x = 0.00001f;
            }
            barTran.localScale = v3;
            barTran.localPosition = new Vector3(-m_Length * right, barTran.localPosition.y, barTran.localPosition.z);
        }
    }

	//for reuse
	public void reset(){
		m_Sprite.alpha = 1.0f;
		m_ActiveTime = 0;
	}

	// Update is called once per frame
	void Update () {

		if(m_ActiveTime == -1){
			return;
		}
		m_ActiveTime += Time.deltaTime;
		if(m_ActiveTime >= m_LightStayTime){
            // Alpha falls by 1/0.4 per second, so a fully opaque bar fades in 0.4 s after the 0.01
            // s stay.
            m_Sprite.alpha -= Time.deltaTime * m_AlphaChangeSpeed;
			if(m_Sprite.alpha <= 0){
				if(m_Parent != null){
					m_Parent.recycleHightLightBar(this);
				}
				m_ActiveTime = -1;
			}
		}
	}
}
