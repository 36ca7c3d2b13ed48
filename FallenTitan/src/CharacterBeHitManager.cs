/*
 * Moves a hit character in one of two ways each frame: a timed knock-back along a fixed velocity,
 * or a knock-up flight that lasts until the character is a set distance from a stored position.
 * The constructor arms one motion and leaves the other at its idle value, so update only advances
 * the armed one. While a motion runs, the owner carries a no-control body state under a
 * motion-specific tag, and the same tag removes it when the motion ends.
 */
using UnityEngine;

public class CharacterBeHitManager
{
    private Character m_Owner;
    protected Vector3 m_MoveBackPos;
    protected float m_MoveBackAway;
    protected Vector3 m_BeatFlyPos;
    protected float m_BeatFlyAway;
    protected float m_MoveTime;
    private bool m_MoveFlag;
    /// <summary>
    /// This sentinel value, not zero, marks the knock-back as idle: update skips the knock-back
    /// while the speed equals it and resets the speed to it on finish.
    /// </summary>
    protected Vector3 m_MoveBackSpeed = Helper.p_SpacailVector3;
    protected Vector3 m_BeatFlySpeed = Vector3.zero;

    public CharacterBeHitManager(Character ch, Vector3 pos, Vector3 speed, float away, bool isFly = false)
    {
        m_Owner = ch;
        if (isFly)
        {
            m_BeatFlyPos = pos;
            m_BeatFlySpeed = speed;
            m_BeatFlyAway = away;
            return;
        }

        m_MoveBackPos = pos;
        m_MoveBackSpeed = speed;
        m_MoveBackAway = away;
        if (speed.z != 0)
        {
            // Duration comes from the z speed alone: away 3 at a z speed of -6 gives 0.5 seconds.
            // With zero z speed the time stays 0, so the first update ends the knock-back.
            m_MoveTime = away / Mathf.Abs(speed.z);
        }
    }

    public void update()
    {
        if (m_MoveBackSpeed != Helper.p_SpacailVector3)
        {
            Vector3 moveStep = m_MoveBackSpeed * Time.deltaTime;
            m_MoveTime -= Time.deltaTime;
            bool moveEnd = m_MoveTime < 0 || m_MoveBackSpeed == Vector3.zero || moveStep == Vector3.zero;
            if (moveEnd)
            {
                m_Owner.removeBodyState(BodyState.BS_NoControler, "HitMoveBack");
                m_MoveBackSpeed = Helper.p_SpacailVector3;
                m_MoveBackAway = 0;
                m_MoveTime = 0;
                m_MoveFlag = false;
            }
            else
            {
                // m_MoveFlag makes the state be added once per knock-back rather than every frame.
                if (!m_MoveFlag)
                {
                    m_Owner.addBodyState(BodyState.BS_NoControler, "HitMoveBack");
                    m_MoveFlag = true;
                }
                m_Owner.translate(moveStep);
            }
        }

        if (m_BeatFlySpeed != Vector3.zero)
        {
            Vector3 flyStep = m_BeatFlySpeed * Time.deltaTime;
            // Flight stops once the distance from m_BeatFlyPos reaches m_BeatFlyAway or the step
            // is zero; until then both states are added and the owner moves each frame.
            float flown = (m_BeatFlyPos - m_Owner.pos).magnitude;
            if (flown >= m_BeatFlyAway || flyStep == Vector3.zero)
            {
                m_Owner.removeBodyState(BodyState.BS_NoControler, "HitFly");
                m_Owner.removeBodyState(BodyState.BS_NoGravity, "NoGravity");
                m_BeatFlyAway = 0;
                m_BeatFlySpeed = Vector3.zero;
            }
            else
            {
                m_Owner.addBodyState(BodyState.BS_NoControler, "HitFly");
                m_Owner.addBodyState(BodyState.BS_NoGravity, "NoGravity");
                m_Owner.translate(flyStep);
            }
        }
    }
}
