using System;
using System.Collections.Generic;
using FallenTitan;
using UnityEngine;
using Xunit;

// The client's singletons, frame loop and game time are shared by every test: run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class BattleRuleTests
{
    static Monster MakeMonster(string name, PBMessage.GM_BattleRoleInfo info)
    {
        Monster monster = new GameObject(name).AddComponent<Monster>();
        monster.initMono();
        monster.setBaseAttri(info);
        return monster;
    }

    // The judges are internal to the client, so they are made and called through reflection.
    static HitJudge MakeJudge(string name, List<Character> hits)
    {
        return (HitJudge)Activator.CreateInstance(typeof(HitJudge).Assembly.GetType(name), new HitJudge.HitDelegate(hits.Add));
    }

    static object Call(HitJudge judge, string method, params object[] arguments)
    {
        return judge.GetType().GetMethod(method).Invoke(judge, arguments);
    }

    // A hit far above the level curve with no dodge or block leaves nothing to chance but the
    // critical roll (always, on the magic side only) and the ±2% spread. At level 1 the defence
    // share is defence / (104 + 260 + defence): 364 takes half, 1092 three quarters.
    // Physical: (1000 × 150% + 100) × 0.5 = 800. Magic: (2000 × 150% + 100) × 0.25 × 1.5 = 1162.
    [Theory]
    [InlineData(true, 800, false)]
    [InlineData(false, 1162, true)]
    public void DamageIsTheSkillsAttackLessTheDefenceShare(bool physical, int damage, bool critical)
    {
        UnityEngine.Random.seed = 7;
        Monster attacker = MakeMonster("attacker", new PBMessage.GM_BattleRoleInfo { level = 1, maxHp = 100, hp = 100, hit = 100000, phyattack = 1000, magattack = 2000, magcritical = 1000 });
        Monster target = MakeMonster("target", new PBMessage.GM_BattleRoleInfo { level = 1, maxHp = 100, hp = 100, phydefense = 364, magdefense = 1092 });
        AttackInfo attack = new AttackInfo();
        attack.isphyattack = physical;
        attack.skillpercent = 150f;
        attack.fixdamage = 100;
        postAttack result = new postAttack();

        HurtCalculate.hurtCaculate(attacker, target, attack, ref result);

        Assert.False(result.postDodge);
        Assert.False(result.postBlock);
        Assert.Equal(critical, result.postCritical);
        Assert.InRange(result.baseDamage, (int)(-damage * 1.02f), (int)(-damage * 0.98f));
    }

    // A role that enters its battle with a motion but has no animator enters at once: its ready
    // pose is skipped and the entry's completion is called with the role that set it off.
    [Fact]
    public void MotionEntryWithoutAnimatorCompletesAtOnce()
    {
        Monster monster = MakeMonster("entering", new PBMessage.GM_BattleRoleInfo { level = 1, maxHp = 100, hp = 100 });
        Monster foe = MakeMonster("foe", new PBMessage.GM_BattleRoleInfo { level = 1, maxHp = 100, hp = 100 });
        Type entryType = typeof(HitJudge).Assembly.GetType("MotionEnterBattle");
        object entry = Activator.CreateInstance(entryType, new object[] { monster });
        List<Character> entered = new List<Character>();
        Action<Character> complete = entered.Add;
        Delegate onComplete = Delegate.CreateDelegate(typeof(HitJudge).Assembly.GetType("EnterBattle+EnterCompleteDelegate"), complete.Target, complete.Method);

        entryType.GetMethod("onLoadComplete").Invoke(entry, null);
        entryType.GetMethod("beginBattle").Invoke(entry, new object[] { onComplete, foe });

        Assert.Equal(new List<Character> { foe }, entered);
    }

    // A role that keeps the damage it would show, as the fight screen is not up in a rule test.
    class ShownMonster : Monster
    {
        public List<int> shown = new List<int>();
        protected override void showDamage(int damage, postAttack damageInfo, Character damager)
        {
            shown.Add(damage);
        }
    }

    // A shield of 100 takes all of a 60 hit and keeps 40, so a second 60 hit uses it up, 20 gets
    // through and the shield's end is called.
    [Fact]
    public void DamageBlockerKeepsOnlyWhatItHasLeft()
    {
        ShownMonster target = new GameObject("shielded").AddComponent<ShownMonster>();
        target.initMono();
        target.setBaseAttri(new PBMessage.GM_BattleRoleInfo { level = 1, maxHp = 100, hp = 100 });
        Monster hiter = MakeMonster("hiter", new PBMessage.GM_BattleRoleInfo { level = 1, maxHp = 100, hp = 100 });
        // The scene manager, switched off as the first scene holds it, tells that no local battle runs.
        GameObject manager = new GameObject("FTSceneManager");
        manager.SetActive(false);
        manager.AddComponent<FTSceneManager>();
        int ended = 0;
        target.addDamageBlocker(100, () => ended++);
        postAttack hit = new postAttack();
        hit.hitMotion = CharacterCommand.CC_None;
        hit.baseDamage = -60;

        target.beAttack(hiter, hit, hiter.gameObject);
        target.beAttack(hiter, hit, hiter.gameObject);
        UnityEngine.Object.DestroyImmediate(manager);

        Assert.Equal(new List<int> { 0, -20 }, target.shown);
        Assert.Equal(1, ended);
    }

    // A ball of radius 3 around the attacker; a role's centre is half its height (1) above its feet and
    // its own radius (0.5) is taken off the distance: at 3.4 it is 2.94 away, at 3.6 it is 3.13.
    [Fact]
    public void ScopeJudgeHitsOnlyRolesInsideItsBall()
    {
        Monster inside = MakeMonster("inside", new PBMessage.GM_BattleRoleInfo { level = 1, maxHp = 100, hp = 100 });
        inside.transform.position = new Vector3(103.4f, 0f, 0f);
        TrapMachine outside = new GameObject("outside").AddComponent<TrapMachine>();
        outside.initMono(1);
        outside.transform.position = new Vector3(103.6f, 0f, 0f);
        FTCharacterManager.GetManager().addLocalCharacter(inside);
        FTCharacterManager.GetManager().addLocalCharacter(outside);

        List<Character> hits = new List<Character>();
        HitJudge judge = MakeJudge("ScopeJudge", hits);
        ScopeParam param = new ScopeParam();
        param.m_Radius = 3f;
        GameObject attacker = new GameObject("attacker"); // away from the origin, where other tests leave their roles
        attacker.transform.position = new Vector3(100f, 0f, 0f);
        Assert.True((bool)Call(judge, "setupScope", "BallScope", param, attacker));
        judge.start();
        judge.update();

        Assert.Equal(new List<Character> { inside }, hits);
    }

    // Only a touch within the last 0.2 seconds counts, and a role is hit once per activation.
    [Fact]
    public void PhysicJudgeHitsOnlyFreshTouchesAndEachRoleOnce()
    {
        Monster touched = MakeMonster("touched", new PBMessage.GM_BattleRoleInfo { level = 1, maxHp = 100, hp = 100 });
        Monster stale = MakeMonster("stale", new PBMessage.GM_BattleRoleInfo { level = 1, maxHp = 100, hp = 100 });
        List<Character> hits = new List<Character>();
        HitJudge judge = MakeJudge("PhysicJudge", hits);
        judge.start();

        Call(judge, "onPhysicCollide", stale);
        FrameLoop.RunFor(0.5f);
        Call(judge, "onPhysicCollide", touched);
        judge.update();
        judge.update();

        Assert.Equal(new List<Character> { touched }, hits);
    }
}
