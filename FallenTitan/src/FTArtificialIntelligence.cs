/*
 * Moves mNPC toward target each frame and attacks once it is within m_AttackScope and the
 * two-second cooldown has passed. SetNPC must be called before Update, which reads mNPC's
 * position. Distance is measured in 3D, but the facing direction is flattened onto the ground
 * plane.
 */
using UnityEngine;// AI写的比较简单~

public class FTArtificialIntelligence : MonoBehaviour
{
	enum State
	{
		Stay,
		ChaseTarget,//追踪目标玩家
		RunRandom,//随机跑动 模拟玩家闲逛..
		Attack, //攻击目标   如果在攻击范围，距离小于攻击范围则开始攻击


		Count,
	}


	Character mNPC;
	
	public Character target;  //锁定的敌人
	//目标怪物的id
	public long monsterId;
	
	State mState;



	float m_AttackSpace;
	float m_AttackScope = 2.0f;
	readonly float m_AttackCd = 2.0f;

	
	public void SetNPC(Character npc)
	{
		mNPC = npc;
		
		///最初设置一个状态
		GotoState(State.Stay);
	}
	
	void GotoState(State s)
	{
		mState = s;
		
		if (mState == State.RunRandom)
		{
			//NPC会随机选择一个角度跑
			float angle = UnityEngine.Random.Range(0.0f, 2.0f * Mathf.PI);
			// A random angle up to 2π gives a unit direction on the XZ plane.
			mNPC.setDirection(new Vector3(Mathf.Cos(angle), 0, Mathf.Sin(angle)));
			
			mNPC.exeCommand(CharacterCommand.CC_Run);
			mNPC.move();
			return;

		}
		
		if (mState == State.ChaseTarget)
		{
			//追逐玩家
			Vector3 diff = target.pos - mNPC.pos;
			float dis2 = diff.sqrMagnitude;
			// Facing stays unchanged when the NPC stands exactly on the target, so no zero
			// direction is set.
			if (dis2 != 0)
			{
				//开始往目标方向行走
				mNPC.setDirection(diff);
			}
			

			
			//播放跑动画
			mNPC.exeCommand(CharacterCommand.CC_Run);
			mNPC.move();
			return;
		}
	}
	
	void Update()
	{
		//安全检测 目标是否在
		if (target == null)
		{
			Helper.LogError("FTArtificialIntelligence::Update target is null,monsterId=" + monsterId);
			return;
		}

		Vector3 ter = target.pos;
		Vector3 pos = mNPC.pos;

		
		Vector3 diff = ter - pos;
		float dis = diff.magnitude;

		diff.y = 0;
		
		// The cooldown timer grows every frame, even out of range, so an NPC that has run for two
		// seconds attacks in the frame it comes within range.
		m_AttackSpace += Time.deltaTime;
		// With a scope of 2, a target 1.5 units away is attacked and one 2.5 units away is chased.
		if (dis < m_AttackScope)
		{
			if (m_AttackSpace >= m_AttackCd)
			{
				
				mNPC.setDirection(diff.normalized);
				// The cooldown restarts only when the attack command returns RMT_None; otherwise it
				// retries every frame.
				if(RoleMotionType.RMT_None == mNPC.exeCommand(CharacterCommand.CC_Attack))
				{
					m_AttackSpace = 0.0f;

                }
			}
		}
		else
		{
			//播放跑动画
			mNPC.setDirection(diff.normalized);
			mNPC.exeCommand(CharacterCommand.CC_Run);
			mNPC.move();
		}

	}
}
