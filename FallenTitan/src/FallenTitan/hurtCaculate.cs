/*
 * Resolves one attack into a damage result written to the caller's postAttack. hurtCaculate rolls
 * a miss first and returns early on it, then rolls whether the hit reaction plays, reduces raw
 * attack by the target's defence, and rolls critical or, failing that, block. The damage is stored
 * as a negative baseDamage. The attacker's damageAdditional and then the defender's
 * defenseAdditional run on the same object, and a final random factor scales baseDamage alone.
 * randPercent supplies every roll.
 */
using System;
using UnityEngine;

namespace FallenTitan
{
    public class postAttack
    {
        public bool postPhysic = true;
        public CharacterCommand hitMotion = CharacterCommand.CC_BeAttack;
        public Vector3 tmpHitSpeed = Helper.p_SpacailVector3;
        public Vector3 tmpHitAcceleration = Helper.p_SpacailVector3;
        public Vector3 temHitFlySpeed = Vector3.zero;
        public bool postDodge;
        public bool postBlock;
        public bool postCritical;
        public bool postImmune;
        public bool postDounter;
        public bool damageValid = true;
        public int skillId;
        public int baseDamage;
        public int percentAddation;
        public int finalAddation;

        /// <summary>
        /// percentAddation is a percentage applied over baseDamage and finalAddation is added after
        /// it, with the result truncated toward zero: baseDamage -400 with 25 and -50 gives -400 ×
        /// 1.25 - 50 = -550.
        /// </summary>
        public int finalDamage { get { return (int)(baseDamage * (percentAddation / 100f + 1f) + finalAddation); } }
        public float temBackAway;
        public float temFlyAway;
    }

    public class HurtCalculate
    {
        /// <summary>
        /// Succeeds when a float drawn from [0, 1] is at or below rate, so any rate of 1 or more
        /// always succeeds.
        /// </summary>
        private static Boolean randPercent(float rate)
        {
            // 0.0f - 1.0f
            float rand = UnityEngine.Random.Range(0.0f, 1.0f);
            if (rand <= rate)
            {
                return true;
            }
            return false;
        }
        public static void hurtCaculate(Character attacker, Character underAttacker, AttackInfo attackInfoPush, ref postAttack attackPop)
        {
            attackPop.postPhysic = attackInfoPush.isphyattack;
            attackPop.postDounter = attackInfoPush.isDounter;
            attackPop.skillId = attackInfoPush.skillId;
            int damage = 0;
            //Miss
            float temHit = attacker.getAttri(FightAttribute.enHit) / (134.45f * attacker.lv + 336.13f);
            float temDodge = 0.93f * underAttacker.getAttri(FightAttribute.enDodge) / (underAttacker.getAttri(FightAttribute.enDodge) + 125.41f * underAttacker.lv + 313.51f);
            float temCritcal = 0.0f;
            //Critcal
            if (attackInfoPush.isphyattack)
            {
                temCritcal = attacker.getAttri(FightAttribute.enPhycritical) / (67.23f * attacker.lv + 168.07f);
            }
            else
            {
                temCritcal = attacker.getAttri(FightAttribute.enMagcritical) / (67.23f * attacker.lv + 168.07f);
            }
            float temBlock = Math.Min(1.6f * underAttacker.getAttri(FightAttribute.enBocking) / (underAttacker.getAttri(FightAttribute.enBocking) + 145f * underAttacker.lv + 362.5f), 0.8f);
            // Miss chance is the hit shortfall below 1 plus dodge, capped at 0.8: hit 0.7 and
            // dodge 0.2 give 0.3 + 0.2 = 0.5.
            float rateMiss = Math.Min(Math.Max(0.0f, 1 - temHit) + temDodge, 0.8f);
            //Miss
            if (randPercent(rateMiss))
            {
                // damage is still 0 here, so baseDamage becomes 0, and both additional hooks still
                // run before the early return.
                attackPop.postDodge = true;
                attackPop.baseDamage = -damage;
                attacker.damageAdditional(underAttacker, ref attackPop);
                underAttacker.defenseAdditional(attacker, ref attackPop);
                attackPop.hitMotion = CharacterCommand.CC_None;
                return;
            }
            // Spasticity in excess of the target's rigidity, clamped to 0..500 and divided by 500,
            // is the hit-reaction chance: 800 against 550 gives 250 / 500 = 0.5.
            float rigidity = attacker.getAttri(FightAttribute.enSpasticity) - underAttacker.getAttri(FightAttribute.enRigidity);
            rigidity = Math.Min(rigidity, 500f);
            rigidity = Math.Max(rigidity, 0f);
            rigidity /= 500;
            if (randPercent(rigidity))
            {
                attackPop.hitMotion = CharacterCommand.CC_BeAttack;
            }
            else
            {
                attackPop.hitMotion = CharacterCommand.CC_None;
            }
            //伤害浮动和暴击
            float temDamageVal = 0.0f;
            float temDefence;
            if (attackInfoPush.isphyattack)
            {
                // Defence is capped at 0.8: level 10 with defence 1300 gives 1300 / (1040 + 260 +
                // 1300) = 0.5, so attack 1000, skillpercent 150 and fixdamage 100 deal (1500 +
                // 100) × 0.5 = 800.
                temDefence = Math.Min((underAttacker.getAttri(FightAttribute.enPhydefense) / (underAttacker.lv * 104f + 260f + underAttacker.getAttri(FightAttribute.enPhydefense))), 0.8f);
                temDamageVal = (attacker.getAttri(FightAttribute.enPhyattack) * attackInfoPush.skillpercent / 100f + attackInfoPush.fixdamage) * (1 - temDefence);
            }
            else
            {
                temDefence = Math.Min((underAttacker.getAttri(FightAttribute.enMagdefense) / (underAttacker.lv * 104f + 260f + underAttacker.getAttri(FightAttribute.enMagdefense))), 0.8f);
                temDamageVal = (attacker.getAttri(FightAttribute.enMagattack) * attackInfoPush.skillpercent / 100f + attackInfoPush.fixdamage) * (1 - temDefence);
            }
            // Block is rolled only after a failed critical roll, so one call never sets both
            // postCritical and postBlock. postDodge, postCritical and postBlock are only ever set
            // to true here.
            float rateCritcal = Math.Min(temCritcal, 1.0f);
            //Critcal
            if (randPercent(rateCritcal))
            {
                attackPop.postCritical = true;
                temDamageVal *= 1.5f + attacker.getAttri(FightAttribute.enMagresistance) / 100f;
            }
            //Block
            else if (randPercent(temBlock))
            {
                temDamageVal *= 0.5f;
                attackPop.postBlock = true;
            }
            damage =(int)temDamageVal;
            attackPop.baseDamage = -damage;
            attacker.damageAdditional(underAttacker, ref attackPop);
            underAttacker.defenseAdditional(attacker, ref attackPop);
            // This factor is applied after the hooks and to baseDamage alone: -800 ends between
            // -816 and -784.
            float fHurtRate = UnityEngine.Random.Range(0.98f, 1.02f);
            attackPop.baseDamage = (int)(attackPop.baseDamage * fHurtRate);
        }
    }
}
