/*
 * Shows the union contribution ranking. Each time the object is enabled it registers once with the
 * union model, caches and hides the row template, and requests the ranking. returnAllContribution
 * then destroys the previous rows and clones one row per entry, 56 units apart, showing name,
 * contribution, job and rank.
 */
using System.Collections.Generic;

using UnityEngine;

using PBMessage;

public class Contribution_Listen : MonoBehaviour {
	private BaseModel  model;
	
	private GameObject template_obj;
	
	private List<GameObject> obj_list;
	// Use this for initialization
	void Start () {
	
	}
	
	void OnEnable()
	{
		// Registration and list creation happen only on the first enable; every later enable just
		// sends the request again.
		if(model == null){
			obj_list = new List<GameObject>();
			
			model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Union);
			model.RegisterViewObject("returnAllContribution",this.gameObject);
		}
		
		if(template_obj == null){
			template_obj = transform.Find("Details/offset/template").gameObject;
			template_obj.SetActive(false);
		}
		model.notifyfunction("requestPresentRank",null);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Closes the persent.
	/// </summary>
	private void ClosePersent()
	{
		this.gameObject.SetActive(false);
	}
	
	/// <summary>
	/// Returns all contribution.
	/// </summary>
	/// <param name='allPresent'>
	/// All present.
	/// </param>
	private void returnAllContribution(GM_AllPresent allPresent)
	{
		for(int  i = 0;i < obj_list.Count;i++){
			DestroyImmediate(obj_list[i]);
		}
		obj_list.Clear();
		
		for(int i = 0; i < allPresent.ranks.Count; i ++)
		{
			GM_GangPresentRank rank = allPresent.ranks[i];
			// A null entry is skipped, but i still advances, so it leaves a 56-unit gap in the
			// list.
			if(rank == null) continue;
			
			
			GameObject clone_obj = Instantiate(template_obj) as GameObject;
			clone_obj.SetActive(true);
			
			clone_obj.transform.parent = template_obj.transform.parent;
			clone_obj.transform.localPosition =  Vector3.down *  56.0f * i;
			clone_obj.transform.localScale = Vector3.one;
			
			UILabel name_lab = clone_obj.transform.Find("name").GetComponent<UILabel>();
			name_lab.text = rank.name;
			
			UILabel presenter_lab = clone_obj.transform.Find("honor").GetComponent<UILabel>();
			presenter_lab.text = rank.present.ToString();
			
			UILabel job_lab = clone_obj.transform.Find("job").GetComponent<UILabel>();
			// The job number is shifted by one for the key: job 0 reads "job 1".
			job_lab.text = Localization.Localize("job " + (rank.job + 1).ToString());
			
			UILabel rank_lab = clone_obj.transform.Find("rank").GetComponent<UILabel>();
			rank_lab.text = rank.rank.ToString();
			
			
			obj_list.Add(clone_obj);
		}
	}

	
}
