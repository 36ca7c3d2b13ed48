/*
 * Holds the pet or compose-stone data for one UI item and, when given a pet model, shows it live
 * through a render texture. GetPetModelCallBack parents the model under the child "camera", loops
 * its idle animation, points that camera at a 512x512 temporary texture and puts the texture on
 * the child "peticon". OnDestroy returns the texture to Unity's temporary pool.
 */
using UnityEngine;

public class PetInfoSave : MonoBehaviour 
{
	private PetInfo m_petinfo;
	private PetComposeStone m_stoneinfo;
	private RenderTexture m_rendertexture;
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	
	void OnDestroy()
	{
		if(m_rendertexture!=null)
		{
			RenderTexture.ReleaseTemporary(m_rendertexture);
		}
	}
	
	public void SetPetInfo(PetInfo info)
	{
		m_petinfo=info;
	}
	
	public PetInfo SavePetInfo
	{
		get{return m_petinfo;}
		set{m_petinfo=value;}
	}
	
	public PetComposeStone PetStoneInfo
	{
		get{return m_stoneinfo;}
		set{m_stoneinfo=value;}
	}
	
	void GetPetModelCallBack(GameObject petmodel)
	{
		if(petmodel==null)
		{
			return ;
		}
		
		Transform camerapos=transform.Find("camera");
		if(camerapos!=null)
		{
			petmodel.transform.parent=camerapos;
			petmodel.transform.localPosition=new Vector3(0,-60f,-100f);
			// Turned 180 degrees and scaled up by 100 so the model faces the camera at UI size.
			petmodel.transform.localEulerAngles=new Vector3(0,180f,0); 
			petmodel.transform.localScale=new Vector3(100f,100f,100f);
			AnimationState state = petmodel.animation["idle"];
			state.wrapMode = WrapMode.Loop;
			petmodel.animation.Play("idle");
			
			m_rendertexture= RenderTexture.GetTemporary(512,512,24,RenderTextureFormat.ARGB32);
			m_rendertexture.name = "CameraTexture";
			Camera c=camerapos.GetComponent<Camera>();
			if(c!=null)
			{
				c.targetTexture=m_rendertexture;
				// Scaled by the inverse of FTSceneManager.screenScale, the same factor
				// DragItemPlugs divides drag deltas by.
				c.orthographicSize=0.25f/FTSceneManager.screenScale;
				Transform obj=transform.Find("peticon");
				if(obj!=null)
				{
					UITexture t=obj.GetComponent<UITexture>();
					if(t!=null)
					{
						t.mainTexture=c.targetTexture;
					}
				}
				c.ResetAspect();
			}
		}
	}
}
