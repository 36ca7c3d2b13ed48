/*
 * On begin, gives the owning pet's master each configured buff, with the keep time at the same
 * position in the keepTime list.
 */
using System;
using UnityEngine;
using FallenTitan;
using System.Xml;

class PetSkillBuffPlug : SkillPlug {
	private string[] m_buffIdArray;
	private string[] m_keepTimeArray;
	
	public PetSkillBuffPlug() {
	}
	
	protected override bool loadParam(XmlElement xmlData) {
		if (!base.loadParam(xmlData)) {
			return false;
		}
		
		if (xmlData.HasAttribute("buffId")) {
			string str = xmlData.GetAttribute("buffId");
			// An attribute that is present but empty fails loading; an absent one leaves its array
			// null.
			if (str.Length == 0)
				return false;			
			m_buffIdArray = str.Split(new char[] { ',' });
		}

		if (xmlData.HasAttribute("keepTime")) {
			string str = xmlData.GetAttribute("keepTime");
			if (str.Length == 0)
				return false;			
			m_keepTimeArray = str.Split(new char[] { ',' });
		}
			
		return true;
	}


	public override bool onlySelfControl {
		get {
			return false;
		}
	}
	
	public override void begin()
	{
		base.begin();
		Pet pet = this.owner as Pet;

		Character mater = pet.owner;
		if (mater != null) {
			// Buff i uses keep time i, so the keepTime list needs at least as many entries as
			// buffId.
			for(int i=0; i < m_buffIdArray.Length; i++ )
				mater.addBuff(Convert.ToInt32(m_buffIdArray[i]),(float)Convert.ToDouble(m_keepTimeArray[i]), null);
		}
	}
	
	
	protected override void end()
	{
		base.end();
	}
}
