using UnityEngine;

/// <summary>
/// Effect built in code from a CharacterAppendProp instead of table data. Init must be called
/// before onBuffBegin.
/// </summary>
class CustomEff : BuffEffect
{
	CharacterAppendProp cap;
    public CustomEff()
    {
    }

	public void Init(Character owner,CharacterAppendProp cap)
	{
		m_Owner = owner;
		this.cap = cap;
	}
	public override void onBuffBegin ()
	{
		base.onBuffBegin ();
		m_Owner.addDamageAdditionalFunc(onDamage);
	}
	public override void onBuffEnd ()
	{
		m_Owner.removeDamageAdditionalFunc(onDamage);
		base.onBuffEnd ();
	}

	public void onDamage(Character attacker, Character beAttack, ref FallenTitan.postAttack attackInfo)
	{
		if (attacker != m_Owner)
		{
			return;
		}
		attackInfo.percentAddation += cap.m_Percent;
		// Damage is negative here, so subtracting a positive m_Fixed makes the hit larger, as
		// the percent part does.
		attackInfo.finalAddation -= cap.m_Fixed;
	}
}
