/*
 * Plays a death dissolve on a material. After an optional delay, it swaps the material to a
 * dissolve shader with a shared mask texture, fades the main light and raises the dissolve amount
 * over two seconds, then calls the end callback. init must run before Start so the delay and
 * material are set; the mask texture loads once into a static field shared by all instances.
 */
using System.Collections;
using ZalveFen;
using UnityEngine;

class DieEffect : MonoBehaviour
{
    public delegate void ShowEndDel();

    private static Texture s_CoverTexture;

    private Material m_Material;
    private ShowEndDel m_ShowEndDel;
    private float m_DelayTime;
    private readonly float m_ShowTime = 2;
    private float m_CurrentShowTime = -1;

    private static Shader s_Shader = null;

    private static Shader shader
    {
        get
        {
            if (s_Shader == null)
            {
                s_Shader = Shader.Find("Custom/myDieEfect");
            }
            return s_Shader;
        }
    }

    private static IEnumerator loadTexture()
    {
        if (s_CoverTexture != null)
        {
            yield break;
        }
        GTResourceManager.ObjectHolder holder = new GTResourceManager.ObjectHolder();
        yield return FTSceneManager.GetManager().StartCoroutine(GTResourceManager.AssetBundleLoadAsync(holder, "anim/monster/dieEff.png", typeof(Texture)));

        // Another instance may have filled the texture during the wait, so this load is dropped.
        if (s_CoverTexture != null)
        {
            yield break;
        }

        if (holder.obj == null)
        {
            Helper.LogError("DieEffect load dieeffect texutre failed!");
            yield break;
        }
        s_CoverTexture = holder.obj as Texture;
    }

    /// <summary>
    /// With no delay the effect begins inside Start; if the texture has not loaded by then, begin
    /// ends the effect at once.
    /// </summary>
    void Start()
    {
        if (s_CoverTexture == null)
        {
            StartCoroutine(loadTexture());
        }

        if (m_DelayTime != 0)
        {
            return;
        }
        begin();
    }

    public void init(Material me, ShowEndDel del, float delayTime)
    {
        m_Material = me;
        m_ShowEndDel = del;
        m_DelayTime = delayTime;
    }

    void begin()
    {
        // A missing texture or material skips the effect and fires the callback straight away.
        if (s_CoverTexture == null || m_Material == null)
        {
            end();
            return;
        }
        m_Material.shader = shader;
        m_Material.SetTexture("_MaskMap", s_CoverTexture);
        m_Material.SetColor("_Color", new Color(0, 0, 0, 1));
        m_Material.SetFloat("_MainLight", 1.0f);
        m_CurrentShowTime = 0;
    }

    void end()
    {
        m_CurrentShowTime = -1;
        if (m_ShowEndDel != null)
        {
            m_ShowEndDel();
        }
    }

    void Update()
    {
        if (m_DelayTime != 0)
        {
            // The delay counts up from the initial -1, so a 0.5 second delay begins after about
            // 1.5 seconds.
            m_CurrentShowTime += Time.deltaTime;
            if (m_CurrentShowTime >= m_DelayTime)
            {
                m_DelayTime = 0;
                begin();
            }
            return;
        }
        if (m_CurrentShowTime == -1)
        {
            return;
        }
        m_CurrentShowTime += Time.deltaTime;
        // p reaches 1 at half the show time. The light falls from 1 to 0.5 while p is at most 0.5
        // and then holds. The amount is p+0.7 with the part above 1 halved: t=0 gives 0.7, t=1
        // gives 1.35 and t=2 gives 1.85.
        float p = m_CurrentShowTime / (m_ShowTime / 2);
        if (p <= 0.5f)
        {
            m_Material.SetFloat("_MainLight", 1.0f - p);
        }
        float amount = p + 0.7f;
        if (amount > 1)
        {
            amount = (amount - 1) * 0.5f + 1;
        }
        m_Material.SetFloat("_Amount", amount);
        if (m_CurrentShowTime >= m_ShowTime)
        {
            end();
        }
    }
}
