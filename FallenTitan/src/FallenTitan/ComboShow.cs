/*
 * Loads the combo counter prefab asynchronously and animates its number. showCombo sets a target
 * count and forwards it to ComboBlood. update counts the shown number up toward the target one
 * step at a time, with a scale punch, a brief highlight style and auto-hide after 3 s without a
 * new number. Until the prefab has loaded, update returns early, so neither the count nor the
 * ComboBlood timer advances.
 */
using UnityEngine;
using System.Collections;
using ZalveFen;

namespace FallenTitan
{
	class ComboShow
	{
		private float m_ShowTime = 0;
        private uint m_CurrentShowNum = 1;
        private uint m_TargetShowNum = 1;
        private GameObject m_Object;

        private ImageNum m_NumShow;
        private TweenScale m_TweenScale;
        private float m_CurrentSpace;

		private Vector3 m_NormalScale = Vector3.zero;

		/// <summary>
		/// Each newly shown number is drawn with style 1, then redrawn with style 0 once this timer
		/// passes 0.1 s.
		/// </summary>
		private float whiteShowTime = 0;
		private bool IsShowWhite = false;
        private ComboBlood m_ComboBlood;

		public ComboShow(GameObject parent)
		{
			m_ComboBlood = new ComboBlood(parent);
            FTSceneManager.GetManager().StartCoroutine(loadObj(parent));
		}

        System.Collections.IEnumerator loadObj(GameObject parent)
        {
            GTResourceManager.GameObjectHolder holder = new GTResourceManager.GameObjectHolder();
            // The loader fills holder; a null obj afterwards means the asset could not be created.
            yield return FTSceneManager.GetManager().StartCoroutine(GTResourceManager.CreateGameObjectAsyncFromAssetBundle(holder, "ui/Combo.prefab", true));
            if (holder.obj == null)
            {
                Helper.LogError("ComboShow error!Combo.prefab not exists");
                yield break;
            }
            m_Object = GameObject.Instantiate(holder.obj) as GameObject;
            m_Object.transform.parent = parent.transform;
            m_Object.transform.localRotation = Quaternion.identity;
            m_Object.transform.localScale = Vector3.one;

            // Places the counter right of and above the parent's centre, by a quarter of the
            // screen width and 1/4.5 of its height, divided by screenScale.
            Vector3 pos = new Vector3(Screen.width / 4f / FTSceneManager.screenScale, Screen.height / 4.5f / FTSceneManager.screenScale, 0);
            m_Object.transform.localPosition = pos;

            GTSceneManager.SetLayerRecursively(m_Object, parent.layer);
            // The loaded template is destroyed once copied; only the instance is kept.
            GameObject.Destroy(holder.obj);

            m_Object.AddComponent<UIPanel>();
            m_TweenScale = m_Object.GetComponent<TweenScale>();
            if (m_TweenScale == null)
            {
                Helper.LogError("ComboShow error!tween scale is not exist");
            }
            else
            {
                // The prefab tween's start scale is kept as the normal size that multiples of 10
                // enlarge from.
                m_NormalScale = m_TweenScale.from;
            }
            Transform numShowObj = m_Object.transform.FindChild("ImageNum");
            if (numShowObj == null)
            {
                Helper.LogError("ComboShow error!num show child is not exist");
                yield break;
            }
            m_NumShow = numShowObj.GetComponent<ImageNum>();
            if (m_NumShow == null)
            {
                Helper.LogError("ComboShow error!ImageNum component is not exist");
                yield break;
            }
        }

		public void update()
		{
            if (m_Object == null)
            {
                return;
            }
            if (m_ComboBlood != null)
            {
                m_ComboBlood.update();
            }

			if (IsShowWhite)
			{
				whiteShowTime += Time.deltaTime;
				if (whiteShowTime > 0.1f)
				{
					m_NumShow.setNum((int)m_CurrentShowNum, 0);
					whiteShowTime = 0;
					IsShowWhite = false;
				}
			}

            if (m_CurrentShowNum != m_TargetShowNum)
            {
                // A target below the shown number means a new combo began, so the display restarts
                // at 2 at once, with no count-up pause.
                if (m_TargetShowNum < m_CurrentShowNum)
                {
                    m_CurrentShowNum = 2;
                    exeShowCombo(m_CurrentShowNum);
                }
                else
                {
                    // Counts up one number per m_NumChangeSpace; for example, going from 5 to 8 at
                    // 0.08 s shows 6, 7 and 8 over about 0.24 s.
                    m_CurrentSpace += Time.deltaTime;
                    if (m_CurrentSpace >= m_NumChangeSpace)
                    {
                        m_CurrentShowNum++;
                        exeShowCombo(m_CurrentShowNum);
                        m_CurrentSpace = 0;
                    }
                }
            }

			// The 3 s hide timer runs only while the counter is visible, and each number shown
			// resets it.
			if (!m_Object.activeSelf)
			{
				return;
			}
            m_ShowTime += Time.deltaTime;
			if (m_ShowTime >= 3)
			{
                m_ShowTime = 0;

				m_Object.SetActive(false);
			}
		}

		public void showCombo(uint comboNum)
		{
            m_TargetShowNum = comboNum;
			// 血
			if (m_ComboBlood != null)
			{
                m_ComboBlood.onCombo(m_TargetShowNum);
			}
		}

        /// <summary>
        /// Pause between count-up steps. Multiples of 10 lengthen it by 0.2 s, and numbers ending
        /// in 1 or 2 restore 0.08 s.
        /// </summary>
        private float m_NumChangeSpace = 0.08f;
		private void exeShowCombo(uint comboNum)
		{
            if (m_Object == null)
            {
                return;
            }
			// Asking for the number already on screen does nothing: no tween restart and no timer
			// reset.
			if (m_NumShow.num == comboNum)
			{
				return;
			}

			if (!m_Object.activeSelf)
			{
				m_Object.SetActive(true);
			}

			if (m_TweenScale != null)
			{
				// 替换缩放的原始比例
                int index = (int)comboNum % 10;
                // 10 combo的时候 缩放 0 0.2f 0.25f
                if (index == 0)
                {
                    float delay = 0.2f;
                    m_TweenScale.from = m_NormalScale * 1.5f;
                    m_TweenScale.delay = delay;
                    // For example, reaching 10 makes the wait before 11 0.28 s, and showing 11
                    // puts it back to 0.08 s.
                    m_NumChangeSpace += delay;
                    // Setting the enlarged scale now makes it show through the 0.2 s delay before
                    // the tween runs.
                    m_Object.transform.localScale = m_TweenScale.from;
                }
                else if (index == 1 || index == 2)
                {
                    m_TweenScale.delay = 0;
                    m_TweenScale.from = m_NormalScale;
                    m_NumChangeSpace = 0.08f;
                }
                // Reset followed by Play(true) reruns the tween forward from its start for every
                // number shown.
                m_TweenScale.Reset();
                m_TweenScale.Play(true);
			}

			// 设置数字    
			m_NumShow.setNum((int)comboNum, 1);
			IsShowWhite = true;

			m_ShowTime = 0f;
		}
    }
}
