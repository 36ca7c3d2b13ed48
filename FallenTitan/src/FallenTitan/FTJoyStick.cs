/*
 * Turns touches on an on-screen joystick into movement commands for the local player and positions
 * the joystick's UI pieces. It is used as one shared instance. registerUi must run first: it finds
 * the collider, cursor sprite and bracket, and sets the rest position and drag radius. OnPress and
 * OnDrag then move the cursor and decide when control begins, changes direction or ends. Those
 * events call into FTPlayerLocal, which gets a world direction from getJoyStickDir by rotating the
 * 2D offset by the current camera yaw.
 */
using UnityEngine;

namespace FallenTitan
{
    public class FTJoyStick  
    {

        UnityEngine.GameObject mBase;
        const float mRadius = 116.0f;


        UnityEngine.Transform mCursor;

        /// <summary>
        /// Smoothing time in seconds passed to Mathf.SmoothDamp in Update; a smaller value makes
        /// mCursor reach mLocalPosTarget sooner.
        /// </summary>
        const float mLocalPosFollowTime = 0.04f;
        UnityEngine.Vector3 mLocalPosOrigin = UnityEngine.Vector3.zero;
        UnityEngine.Vector3 mLocalPosTarget = UnityEngine.Vector3.zero;
        float mLocalPosFollowVelocityX = 0.0f;
        float mLocalPosFollowVelocityY = 0.0f;

        UnityEngine.GameObject joystick_brack;

        /// <summary>
        /// When true, getJoyStickDir negates its result, so dragging right moves the player the
        /// opposite way.
        /// </summary>
        bool mNeedChange = false;

        /// <summary>
        /// Largest distance the cursor may move from m_InitCenter. It stays 300 until registerUi
        /// replaces it with a value based on screen width.
        /// </summary>
        float m_Radius = 300f;

        /// <summary>
        /// Offset at the last reported direction; OnDrag compares new offsets against it to filter
        /// out small angle changes.
        /// </summary>
        UnityEngine.Vector2 m_LastDir = UnityEngine.Vector2.zero;

        /// <summary>
        /// Point where the current touch began, in the same scaled local space as m_Sprite.
        /// Joystick offsets are measured from here.
        /// </summary>
        UnityEngine.Vector2 m_InitCenter;

        UnityEngine.GameObject m_Collider;
        UnityEngine.GameObject m_Sprite;

        public bool m_IsControling = false;
        /// <summary>
        /// Rest position of the bracket, captured at the end of registerUi. Releasing the touch
        /// puts the sprite and bracket back here.
        /// </summary>
        UnityEngine.Vector3 star_vector   = UnityEngine.Vector3.zero;

        /// <summary>
        /// Minimum angle in degrees between offsets before a new direction is sent to the player.
        /// </summary>
        readonly float m_TruenAnglePrecision = 4.0f;
        /// <summary>
        /// Offset length that separates the dead zone from active control.
        /// </summary>
        readonly float m_ControlPrecision = 10.0f;
        private static FTJoyStick mJoyStick = null;
        /// <summary>
        /// Records that this joystick switched auto battle off, so onControlEnd turns it back on
        /// only in that case.
        /// </summary>
        bool stopAuto = false;

        public FTJoyStick()
        { 
       
        }

        /// <summary>
        /// Creates the instance on first call and returns the same one afterwards. screenDir and
        /// followDir read their offset through this instance, not through the object they are
        /// called on.
        /// </summary>
        public static FTJoyStick GetJoyStick()
        {
            if (mJoyStick == null)
            {
                mJoyStick = new FTJoyStick();
            }

            return mJoyStick;
        }

        /// <summary>
        /// Stops control from outside input. onControlEnd is called whether or not control was
        /// active, so the player is always told to stop.
        /// </summary>
        public void Rest()
        {
            m_IsControling = false;
            mLocalPosTarget = mLocalPosOrigin;
            onControlEnd();
        }


        /// <summary>
        /// Called each frame. The cursor-follow step runs only for the button that matches mBase.
        /// While control is active, a player who has fallen back to idle is told to run again.
        /// </summary>
        public void Update(UnityEngine.GameObject imageButton)
        {
            if (imageButton == mBase)
            {
               float x = UnityEngine.Mathf.SmoothDamp(mCursor.localPosition.x, mLocalPosTarget.x, ref mLocalPosFollowVelocityX, mLocalPosFollowTime);
               float y = UnityEngine.Mathf.SmoothDamp(mCursor.localPosition.y, mLocalPosTarget.y, ref mLocalPosFollowVelocityY, mLocalPosFollowTime);

               // The damped value is multiplied by the screen scale before it is written back, so
               // the stored position is in scaled units.
               mCursor.localPosition = new UnityEngine.Vector3(x * FTSceneManager.screenScale, y * FTSceneManager.screenScale, mCursor.localPosition.z);

            }

            if (m_IsControling)
            {
                if (FTPlayerLocal.Instance().currentMotion() == RoleMotionType.RMT_Idle)
                {
                    FTPlayerLocal.Instance().exeCommand(CharacterCommand.CC_Run);
                }
            }
            
        }

        /// <summary>
        /// Offset of the cursor sprite from the touch start. It is zero when either UI object is
        /// missing, the sprite is hidden or no control is active. Because OnDrag clamps the sprite,
        /// the length is at most m_Radius.
        /// </summary>
        UnityEngine.Vector2 GetDirection()
        {
            if (m_Sprite == null)
                return UnityEngine.Vector2.zero;

            if (m_Collider == null)
                return UnityEngine.Vector2.zero;

            if (!m_Sprite.activeSelf || !m_IsControling)
                return UnityEngine.Vector2.zero;

            return new UnityEngine.Vector2(m_Sprite.transform.localPosition.x, m_Sprite.transform.localPosition.y) - m_InitCenter;
        }

        /// <summary>
        /// Rotates the offset by the room camera's configured yaw, turning screen up into camera
        /// forward. For example, yaw 90 turns offset (0,50) into about (50,0,0). Offsets of length
        /// 10 or less give zero.
        /// </summary>
        UnityEngine.Vector3 screenDir()
        {
            UnityEngine.Vector2 dir = GetJoyStick().GetDirection();

            if (dir.magnitude > m_ControlPrecision)
            {
                FTGameScene scene = FTGameScene.m_current_instance;
               float Angle = FTComponent.StringToVector3(scene.currentRoom.attribute.cameraLocalEulerAngles).y;
               return UnityEngine.Quaternion.Euler(0, Angle, 0) * new UnityEngine.Vector3(dir.x, 0, dir.y);
            }
            else
                return UnityEngine.Vector3.zero;
        }
        /// <summary>
        /// registerUi must have run, because m_Sprite is read with no null check. The current
        /// room's camera type picks how the 2D offset is turned into a world direction. Other
        /// camera types, a player under BS_NoControler, or a missing scene all give zero.
        /// </summary>
        public UnityEngine.Vector3 getJoyStickDir()
        {
            if (!m_Sprite.activeSelf)
                return UnityEngine.Vector3.zero;

            if (FTPlayerLocal.Instance().hasBodyState(BodyState.BS_NoControler))
                return UnityEngine.Vector3.zero;

            if (FTCharacterManager.GetManager().GetScene() == null)
                return UnityEngine.Vector3.zero;

            FTGameScene scene = FTGameScene.m_current_instance;
            if (scene == null)
            {
                return UnityEngine.Vector3.zero;
            }

            FTGameRoom.Attribute.CameraType cameraType = scene.currentRoom.attribute.cameraType;
            switch (cameraType)
            {
                case FTGameRoom.Attribute.CameraType.Type_Screen:
                    if (!mNeedChange)
                    {
                        return screenDir();
                    }
                    else {
                        return -screenDir();
                    }
                case FTGameRoom.Attribute.CameraType.Type_Follow:
                    if (!mNeedChange)
                    {
                        return followDir();
                    }
                    else {
                        return -followDir();
                    }
            }

            return UnityEngine.Vector3.zero;
        }


        /// <summary>
        /// Same as screenDir, but the yaw is read live from the local Euler angles of the scene
        /// camera's parent, so the direction tracks a camera that rotates at run time.
        /// </summary>
        UnityEngine.Vector3 followDir() {
            UnityEngine.Vector2 dir = GetJoyStick().GetDirection();

            if (dir.magnitude > m_ControlPrecision)
            {

                float rotation = (FTCharacterManager.GetManager().GetScene().getSceneCamera().transform.parent.transform.localEulerAngles).y;

               return UnityEngine.Quaternion.Euler(0, rotation, 0) * new UnityEngine.Vector3(dir.x, 0, dir.y);
            }
            else
                return UnityEngine.Vector3.zero;
        }

        /// <summary>
        /// Only touches on the collider count. A press moves the cursor and bracket under the
        /// finger and makes that point the new center. A release puts both back at the rest
        /// position and ends control if it was active.
        /// </summary>
        public void OnPress(UnityEngine.GameObject imageButton, bool pressed, GTWindow ui)
        {
            if (imageButton != m_Collider)
            {
                return;
            }

            if (pressed)
            {
                UnityEngine.Camera uiCamera = FTSceneManager.GetManager().getMainScene().getUICamera();

                m_Sprite.SetActive(true);
                joystick_brack.SetActive(true);
                UnityEngine.Vector2 pos = UICamera.currentTouch.pos;

                // Touch positions are in pixels from the bottom-left. Subtracting half the screen
                // size centers them: on 1920x1080, pixel (480,270) becomes (-480,-270) before the
                // orthographic scaling below.
                pos = new UnityEngine.Vector2(pos.x - UnityEngine.Screen.width / 2f, pos.y - UnityEngine.Screen.height / 2f);


                pos *= uiCamera.orthographicSize;

                m_InitCenter = pos;
                
                m_Sprite.transform.localPosition = new UnityEngine.Vector3(m_InitCenter.x, m_InitCenter.y, m_Sprite.transform.localPosition.z);
                joystick_brack.transform.localPosition = m_Sprite.transform.localPosition;
                
            }
            else
            {

                // Control is ended only if it had begun, so a tap that never left the dead zone
                // does not stop the player.
                m_Sprite.transform.localPosition = star_vector;
                joystick_brack.transform.localPosition = star_vector;
                if (m_IsControling)
                {
                    m_IsControling = false;
                    onControlEnd();
                }
            }
        }

        /// <summary>
        /// Runs for every drag. The path-finding level is cleared and guide step 0 is hidden before
        /// the button is checked, so drags on other buttons also do this.
        /// </summary>
        public void OnDrag(UnityEngine.GameObject imageButton, UnityEngine.Vector2 delta, GTWindow ui)
        {
            FTPlayerLocal.Instance().FindingLevel = -1;
            if(GuideManage.GetInterface().is_GuideFb == true && GuideManage.GetInterface().step == 0)
            {
                GuideManage.GetInterface().hidden(5);
            }
            if (imageButton != m_Collider)
            {
                return;
            }

            if (!m_Sprite.activeSelf)
                return;

            UnityEngine.Vector2 pos = UICamera.currentTouch.pos;



            pos = new UnityEngine.Vector2(pos.x - UnityEngine.Screen.width / 2f, pos.y - UnityEngine.Screen.height / 2f);

            UnityEngine.Camera uiCamera = FTSceneManager.GetManager().getMainScene().getUICamera();
            pos *= uiCamera.orthographicSize;


            // Offset from the press point. For example, with center (0,0), radius 300 and touch
            // (300,400), the length is 500, which is clamped to (180,240).
            UnityEngine.Vector2 deleat = pos - m_InitCenter;




            if (deleat.magnitude > m_Radius)
            {
                deleat = m_Radius * deleat.normalized;


            }


            m_Sprite.transform.localPosition = new UnityEngine.Vector3(deleat.x + m_InitCenter.x, deleat.y + m_InitCenter.y, m_Sprite.transform.localPosition.z);


            // The dead zone works as a state switch. Control begins once the offset reaches 10 and
            // ends when it drops below 10. While active, a new direction is sent only if the
            // offset turns by 4 degrees or more.
            if (!m_IsControling)
            {
                if (deleat.magnitude >= m_ControlPrecision)
                {
                    m_IsControling = true;

                    m_LastDir = deleat;

                    onControlBegin();
                    
                }
            }
            else
            {

                if (deleat.magnitude < m_ControlPrecision)
                {
                    m_IsControling = false;
                    onControlEnd();
                    return;
                }

                if (UnityEngine.Vector2.Angle(deleat, m_LastDir) >= m_TruenAnglePrecision)
                {
                    m_LastDir = deleat;
                    onDirChange();
                }
            }
    
        }

        /// <summary>
        /// Finds the joystick parts under fixed paths in the window and places the base in the
        /// bottom-left corner. The base is a square one third of the screen wide. The cursor,
        /// bracket and optional JoyLead start at its center.
        /// </summary>
        public void registerUi(GTWindow ui)
        {
            m_Collider = ui.gameObject.transform.Find("Camera/Fixed/direction/joystick base").gameObject;
            GTUIImageButton btn = m_Collider.GetComponent<GTUIImageButton>();
            if (btn != null)
                btn.EnableAnim(false);
            m_Sprite = ui.gameObject.transform.Find("Camera/Fixed/direction/Sprite (joystick cursor)").gameObject;
            joystick_brack = ui.gameObject.transform.Find("Camera/Fixed/direction/joystick_brack").gameObject;
            UnityEngine.Transform lead = ui.gameObject.transform.Find("Camera/Fixed/JoyLead");

            UnityEngine.BoxCollider collider = m_Collider.GetComponent<UnityEngine.BoxCollider>();

            if (collider == null)
            {
                Helper.Log("joy stick error,base exists collider!");
                return;
            }


            // On 1920x1080 this gives width 640 and a local center at (-640,-220), both multiplied
            // by the orthographic size.
            float width = UnityEngine.Screen.width * 1.0f / 3.0f;

            float width_localPos = width / 2 - UnityEngine.Screen.width / 2f;

            float height_localPos = width / 2 - UnityEngine.Screen.height / 2f;

            UnityEngine.Camera uiCamera = FTSceneManager.GetManager().getMainScene().getUICamera();

            m_Collider.transform.localPosition = new UnityEngine.Vector3(width_localPos * uiCamera.orthographicSize, height_localPos * uiCamera.orthographicSize, m_Collider.transform.localPosition.z);

            m_Sprite.transform.localPosition = new UnityEngine.Vector3(m_Collider.transform.localPosition.x, m_Collider.transform.localPosition.y, -10f);
            joystick_brack.transform.localPosition = m_Sprite.transform.localPosition;
            m_Sprite.SetActive(true);
            joystick_brack.SetActive(true);
            if (lead != null)
            {
                lead.localPosition = m_Sprite.transform.localPosition;
             }
            m_InitCenter.x = m_Sprite.transform.localPosition.x;
            m_InitCenter.y = m_Sprite.transform.localPosition.y;

            collider.size = new UnityEngine.Vector3(width * uiCamera.orthographicSize, width * uiCamera.orthographicSize, 0);

            // With width 640 and orthographic size 1, the radius is 640*3/4/2/2.5 = 96.
            m_Radius = width * 3f / 4f / 2f * uiCamera.orthographicSize / 2.5f;
            star_vector = joystick_brack.transform.localPosition;

        }

        /// <summary>
        /// Points the player in the stick's direction, starts running and cancels path finding. In
        /// the first-feel battle it also notifies that battle.
        /// </summary>
        public void onControlBegin()
        {
            UnityEngine.Vector3 dir = getJoyStickDir();


            FTPlayerLocal.Instance().setDirection(dir);

            FTPlayerLocal.Instance().exeCommand(CharacterCommand.CC_Run);

            FTPlayerLocal.Instance().move();

            FTPlayerLocal.Instance().stopFindPath();
            if (BattleBase.singleton() != null && BattleBase.singleton().NowType == BATTLETYPE.BATTLE_FIRST_FEEL)
            {
                ((FirstFeelBattle)(BattleBase.singleton())).movePlayer();
            }
            // Taking manual control switches auto battle and its AI off. stopAuto remembers this
            // so onControlEnd can switch them back on.
            if (FTPlayerLocal.Instance().autoBattle)
            {
                FTPlayerLocal.Instance().ai.setEnable(false);
                FTPlayerLocal.Instance().autoBattle = false;
                stopAuto = true;
            }

        }
        /// <summary>
        /// Only updates the facing direction; the player is already running from onControlBegin.
        /// </summary>
        void onDirChange()
        {
            UnityEngine.Vector3 dir = getJoyStickDir();

            FTPlayerLocal.Instance().setDirection(dir);
        }

        /// <summary>
        /// Stops the player, then restores auto battle only if onControlBegin turned it off,
        /// clearing the flag so it is restored once.
        /// </summary>
        void onControlEnd()
        {

            FTPlayerLocal.Instance().stop();
            if (stopAuto)
            {
                stopAuto = false;
                FTPlayerLocal.Instance().autoBattle = true;
                FTPlayerLocal.Instance().ai.setEnable(true);
            }

        }

        /// <summary>
        /// Sets whether getJoyStickDir reverses its direction.
        /// </summary>
        public void setNeedChange(bool b)
        {
            mNeedChange = b;
        }

    
    }
}
