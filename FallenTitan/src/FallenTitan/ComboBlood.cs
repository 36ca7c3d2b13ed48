/*
 * Shows two blood-splash sprites during a combo: the right one from 10 hits and the left from 30.
 * Each onCombo restarts a timer, and update advances it. During the last 1.5 s of
 * FTPlayerLocal.m_ComboKeepTime, both sprites fade together, and they hide when the full time is
 * reached. A timer of -1 means idle, and update then returns at once.
 */
using UnityEngine;
using ZalveFen;

namespace FallenTitan
{
    class ComboBlood
    {
        private static readonly float s_DiappearTime = 1.5f;
        /// <summary>
        /// How long the sprites stay fully opaque after the last hit: the combo keep time minus the
        /// fade time.
        /// </summary>
        private static readonly float s_KeepTime = FTPlayerLocal.m_ComboKeepTime - s_DiappearTime;
        /// <summary>
        /// Alpha lost per second, so alpha falls from 1 to 0 in exactly 1.5 s.
        /// </summary>
        private static readonly float s_DisappearSpeed = 1 / s_DiappearTime;
        private static readonly int s_RightBloodShow = 10;
        private static readonly int s_LeftBloodShow = 30;

        private GameObject m_Object;
        private UISprite m_LeftBlood;
        private UISprite m_RightBlood;
        /// <summary>
        /// -1 marks idle; resetTime sets the timer to 0 to start counting.
        /// </summary>
        private float m_CurrentKeepTime = -1;

        public ComboBlood(GameObject parent)
        {
            // The root gets its own UIPanel. Both sprites use fixed positions, rotations and
            // 512×488 scales, are moved to the MYUI layer and start hidden.
            m_Object = new GameObject("ComboBlood");
            Transform tmpTrans = m_Object.transform;
            tmpTrans.parent = parent.transform;
            tmpTrans.localPosition = Vector3.zero;
            tmpTrans.localRotation = Quaternion.identity;
            tmpTrans.localScale = Vector3.one;
            m_Object.AddComponent<UIPanel>();

            GameObject tmpObj = new GameObject("LeftBlood");
            Transform tmpObjTrans = tmpObj.transform;
            tmpObjTrans.parent = tmpTrans;
            m_LeftBlood = tmpObj.AddComponent<UISprite>();
            m_LeftBlood.atlas = DamageViewer.getAtlas();
            m_LeftBlood.spriteName = "ComboBlood";
            tmpObjTrans.localPosition = new Vector3(-201.6f, -49f, 0);
            tmpObjTrans.localRotation = Quaternion.Euler(0, 0, 58.1f);
            tmpObjTrans.localScale = new Vector3(512, 488, 1f);

            tmpObj = new GameObject("RightBlood");
            tmpObjTrans = tmpObj.transform;
            tmpObjTrans.parent = tmpTrans;
            m_RightBlood = tmpObj.AddComponent<UISprite>();
            m_RightBlood.atlas = DamageViewer.getAtlas();
            m_RightBlood.spriteName = "ComboBlood";
            m_RightBlood.MakePixelPerfect();
            tmpObjTrans.localPosition = new Vector3(303.5f, 30.3f, -154.585f);
            tmpObjTrans.localRotation = Quaternion.Euler(0, 0, 274.4f);
            tmpObjTrans.localScale = new Vector3(512, 488, 1f);

            GTSceneManager.SetLayerRecursively(m_Object, GTSceneManager.GetLayer(GTSceneManager.LAYER.MYUI));
            m_LeftBlood.enabled = false;
            m_RightBlood.enabled = false;
        }

        public void destroy()
        {
            if (m_Object != null)
            {
                GameObject.Destroy(m_Object);
            }
        }

        public void update()
        {
            if (m_CurrentKeepTime == -1)
            {
                return;
            }
            m_CurrentKeepTime += Time.deltaTime;
            if (m_CurrentKeepTime >= s_KeepTime)
            {
                if (m_RightBlood.enabled)
                {
                    // Left's alpha copies right's. Left only shows at 30 hits or more, by which
                    // point right already shows, so both fade in step.
                    float targetAlpha = m_RightBlood.color.a - s_DisappearSpeed * Time.deltaTime;
                    m_RightBlood.color = new Color(1, 1, 1, targetAlpha);
                    if (m_LeftBlood.enabled)
                    {
                        m_LeftBlood.color = new Color(1, 1, 1, targetAlpha);
                    }
                }
            }
            // 计数完毕 就归0
            if (m_CurrentKeepTime >= FTPlayerLocal.m_ComboKeepTime)
            {
                // At the full keep time, both sprites hide and the timer returns to idle, so the
                // next combo shows them opaque again.
                m_RightBlood.enabled = false;
                m_LeftBlood.enabled = false;
                m_CurrentKeepTime = -1f;
            }
        }

        /// <summary>
        /// Any hit count restarts the timer, even below 10 when no sprite is shown.
        /// </summary>
        public void onCombo(uint num)
        {
            if (!m_RightBlood.enabled && num >= s_RightBloodShow)
            {
                m_RightBlood.enabled = true;
            }
            if (!m_LeftBlood.enabled && num >= s_LeftBloodShow)
            {
                m_LeftBlood.enabled = true;
            }
            resetTime();
        }

        private void resetTime()
        {
            // The color is reset to opaque white, undoing any fade in progress.
            m_CurrentKeepTime = 0;
            if (m_LeftBlood.enabled)
            {
                m_LeftBlood.color = new Color(1, 1, 1, 1);
            }
            if (m_RightBlood.enabled)
            {
                m_RightBlood.color = new Color(1, 1, 1, 1);
            }
        }
    }
}
