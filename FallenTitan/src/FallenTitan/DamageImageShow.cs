/*
 * Base for floating damage labels. The constructor creates a parent and a label object under the
 * viewer's object. It then converts the viewer's world position through the scene camera to the
 * screen and through the UI camera into UI space, adds a small random offset and stores a matching
 * scene-space anchor. update reprojects that anchor each frame, so the label follows the scene as
 * the camera moves.
 */
using UnityEngine;
using ZalveFen;

namespace FallenTitan
{
    public class DamageImageShow
    {
        /// <summary>
        /// Begin and end markers bracket the coloured-number types and the single-image types;
        /// ST_Crit lies outside both ranges.
        /// </summary>
        public enum ShowType
        {
            ST_NumBegin = 0,
            ST_GreenNum,        // 绿色伤害
            ST_OrangeNum,       // 橙色伤害
            ST_RedNum,          // 红伤害
            ST_GrayNum,         // 灰色伤害
            ST_BlueNum,         // 蓝色伤害 (经验)
            ST_WhiteNum,        // 白色伤害
            ST_NumEnd,

            ST_SingleImageBegin,
            ST_Buff,
            ST_Block,                     // 格挡
            ST_Miss,                      // 闪避
			ST_SingleImageEnd,

            ST_Crit,                      // 暴击
        }

        protected GameObject m_Object;
        protected ShowType m_Type;
        protected DamageViewer m_Owner;

		protected Vector3 m_ScenePos;
		protected GameObject m_Parent;

		protected DamageImageShow(DamageViewer parent, ShowType type, Character owner)
		{
			m_Owner = parent;
            m_Type = type;
			// GetHashCode is appended so each show gets distinct object names.
			m_Parent = new GameObject("ShowParent"+GetHashCode().ToString());
			m_Parent.transform.parent = m_Owner.obj.transform;
			m_Parent.transform.localRotation = Quaternion.identity;
			m_Parent.transform.localScale = Vector3.one;
            // 创建
            m_Object = new GameObject("DamageShow" + GetHashCode().ToString());
            m_Object.transform.parent = m_Parent.transform;
            m_Object.transform.localRotation = Quaternion.identity;
            m_Object.transform.localScale = Vector3.one;

            Vector3 posB = parent.pos;
            Camera sceneCamera = FTCharacterManager.GetManager().GetScene().getSceneCamera();
            Camera uiCamera = FTCharacterManager.GetManager().GetScene().getUICamera();
			// 应该用 target的位置 对应到uicamera来显示
			posB = sceneCamera.WorldToScreenPoint(posB);
			// posB now holds a UI-camera world point at the target's screen position.
			posB = uiCamera.ScreenToWorldPoint(posB);
			m_Parent.transform.position = posB;
			// 使得这个parent的Z是0 

			m_Parent.transform.localPosition = new Vector3(m_Parent.transform.localPosition.x,m_Parent.transform.localPosition.y,0);
			// 偏移适量的坐标
			Vector3 offset=new Vector3(UnityEngine.Random.Range(-30f, 30f),UnityEngine.Random.Range(-15f, 15f), 0);
			m_Parent.transform.localPosition+=offset;

			// 我算好了  屏幕目标位置
			m_ScenePos = uiCamera.WorldToScreenPoint(new Vector3(m_Parent.transform.position.x, m_Parent.transform.position.y, posB.z));
			// screen 到 世界 是有Z值得
			m_ScenePos = sceneCamera.ScreenToWorldPoint(m_ScenePos);
		}

        protected DamageImageShow()
        {
        }

        /// <summary>
        /// Runs when a label's tweens finish and asks the viewer to remove this show.
        /// </summary>
        virtual protected void animFinish(UITweener tween)
        {
            m_Owner.removeImageShow(this);
        }


		public void destory()
		{
			// Destroying the parent also destroys the label object beneath it.
			GameObject.Destroy(m_Parent);
		}

		public void update()
		{
            Camera sceneCamera = FTCharacterManager.GetManager().GetScene().getSceneCamera();
            Camera uiCamera = FTCharacterManager.GetManager().GetScene().getUICamera();
            Vector3 pos = sceneCamera.WorldToScreenPoint(m_ScenePos);
            pos = uiCamera.ScreenToWorldPoint(pos);
            // The parent moves only when x or y changed, and local z is zeroed after each move, as
            // the constructor does.
            if (pos.x != m_Parent.transform.position.x || pos.y != m_Parent.transform.position.y)
            {
                m_Parent.transform.position = pos;
                // 使得这个parent的Z是0 
                m_Parent.transform.localPosition = new Vector3(m_Parent.transform.localPosition.x, m_Parent.transform.localPosition.y, 0);
            }
        }
	}
}
