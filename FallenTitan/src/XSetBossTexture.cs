/*
 * Renders a monster model into a temporary RenderTexture for display in a UITexture. Awake creates
 * a parent, a camera and a light under this object. It then allocates the texture at WIDTH by
 * HEIGHT and points the camera at it, so both sizes must be set beforehand. Start adjusts the
 * camera and light and starts ChangeModel. ChangeModel loads the prefab named by res_name and sets
 * it up under the parent. setTexture hands the texture to the UI, RotateModel spins the parent,
 * and OnDestroy releases the texture.
 */
using UnityEngine;
using System.Collections;
using ZalveFen;
using System.Collections;

public class XSetBossTexture : MonoBehaviour 
{
    public string res_name = "1218006";
	public int WIDTH;
	public int HEIGHT;

	private RenderTexture m_rendertexture = null;
	private GameObject m_Player_fbx = null;
	private GameObject m_camera_obj = null;
	private GameObject m_light_obj = null;
	private GameObject m_player_parent = null;

	private string m_player_layer = "Default";

	// use this for initialization
	void Start () {
		// Finds the camera Awake created by name. Awake runs first, so the camera already exists
		// here.
		Camera camera = gameObject.transform.Find("ModelCamera").GetComponent<Camera>();
		camera.transform.localPosition = new Vector3(0, 30, -520);

		Light light = gameObject.transform.Find("ModelLight").GetComponent<Light>();
		// Overrides the 1.13 intensity that InitModel set during Awake.
		light.intensity = 0.25f;

		StartCoroutine(ChangeModel(false));	
	}
	
	// Update is called once per frame
	void Update () {

	}

	void OnDestroy()
	{
		if (m_rendertexture != null)
		{
			// The texture came from GetTemporary, so it is returned with ReleaseTemporary.
			RenderTexture.ReleaseTemporary(m_rendertexture);
			m_rendertexture = null;
		}
	}

	void Awake()
	{
		if (null == m_player_parent)
		{
			m_player_parent = new GameObject("Player_parent");
			m_player_parent.transform.parent = this.gameObject.transform;
			m_player_parent.transform.localPosition = new Vector3(40.0f, -105.0f, 0.0f);
			m_player_parent.transform.localScale = new Vector3(35.0f, 35.0f, 35.0f);
			m_player_parent.transform.localEulerAngles = new Vector3(0, 180.0f, 0);
		}

		if (null == m_camera_obj)
		{
			m_camera_obj = new GameObject("ModelCamera");
			m_camera_obj.gameObject.name = "ModelCamera";
			m_camera_obj.transform.parent = this.gameObject.transform;
			m_camera_obj.transform.localPosition = Vector3.zero;
			m_camera_obj.transform.localScale = Vector3.one;
			m_camera_obj.layer = LayerMask.NameToLayer(m_player_layer);
			
			Camera mCamera = m_camera_obj.AddComponent<Camera>();
			// Mask 1 selects only layer 0, Unity's Default layer. That matches m_player_layer,
			// which the model and its children are moved to.
			mCamera.cullingMask = 1;
			mCamera.fieldOfView = 50f;
			mCamera.farClipPlane = 10f;
			mCamera.nearClipPlane = 0.1f;
			mCamera.clearFlags = CameraClearFlags.Color;

			m_camera_obj.gameObject.SetActive(true);
		}

		if (null == m_light_obj)
		{
			m_light_obj = new GameObject("ModelLight");
			m_light_obj.transform.parent = this.gameObject.transform;
			m_light_obj.transform.localPosition = Vector3.zero;
			m_light_obj.transform.localScale = Vector3.one;
			m_light_obj.layer = LayerMask.NameToLayer(m_player_layer);

			m_light_obj.AddComponent<Light>();
		}

		InitModel();
	}

	public IEnumerator LoadScene()
	{
		yield return StartCoroutine(LoadScene("RY-CZ"));
	}

	private void InitModel()
	{
		// Requests a texture with a 24-bit depth buffer. The camera renders into it instead of the
		// screen.
		m_rendertexture = RenderTexture.GetTemporary(WIDTH, HEIGHT, 24, RenderTextureFormat.ARGB32);
		
		m_rendertexture.name = "CameraTexture";
		Camera mCamera = m_camera_obj.GetComponent<Camera>();
		mCamera.targetTexture = m_rendertexture;

		mCamera.fieldOfView = 50f;
		mCamera.aspect = 1f;

		
		Light mlight = m_light_obj.GetComponent<Light>();

		mlight.type = LightType.Directional;
		mlight.intensity = 1.13f;
	}

	public IEnumerator LoadScene(string scene_name)
	{
		GTResourceManager.GameObjectHolder h = new GTResourceManager.GameObjectHolder();
		// The prefab path repeats the scene name as folder and file. If loading gives nothing, the
		// coroutine ends without adding a scene.
		yield return StartCoroutine(GTResourceManager.CreateGameObjectAsyncFromAssetBundle(h, "model/scene/" + scene_name + "/" + scene_name + ".prefab", true));
		if (h.obj == null)
			yield break;
		
		GameObject scene = h.obj;
		scene.transform.parent = GTSceneManager.GetManager().GetCurrentScene().transform;
		scene.transform.position = Vector3.zero;
		scene.transform.localPosition = Vector3.zero;
		scene.transform.localScale = Vector3.one;
		
		Helper.SetLayer(scene.transform, "GROUND");
	}

	/// <summary>
	/// With Delete_Existed false, a previous model stays until CheckIfExisted removes a duplicate.
	/// </summary>
	public IEnumerator ChangeModel(bool Delete_Existed)
	{
		if (Delete_Existed)
		{
			if (m_Player_fbx != null)
				DestroyImmediate(m_Player_fbx.gameObject);
		}
        Helper.Log(res_name);
		string resPath = string.Format("anim/monster/base/{0}/", res_name);
		string baseBodyPath = resPath + res_name + ".prefab";
		
		GTResourceManager.GameObjectHolder holder = new GTResourceManager.GameObjectHolder();
		
		yield return FTSceneManager.GetManager().StartCoroutine(
			GTResourceManager.CreateGameObjectAsyncFromAssetBundle(holder, baseBodyPath, true));

		m_camera_obj.gameObject.SetActive(true);
		// The holder's object is used without a null check, so the load must succeed.
		m_Player_fbx = holder.obj;
		m_Player_fbx.gameObject.name = "tufu";
		
		m_Player_fbx.transform.parent = m_player_parent.transform;
		m_Player_fbx.transform.localPosition = new Vector3(0.0f, -0.5f, 0.0f);
		m_Player_fbx.transform.localScale = Vector3.one;
		m_Player_fbx.transform.localEulerAngles = Vector3.one;
		m_Player_fbx.layer = LayerMask.NameToLayer(m_player_layer);

		// Overrides the x of 40 that Awake gave the parent.
		m_player_parent.transform.localPosition = new Vector3(21.46f, -105f, 0);

		m_Player_fbx.AddComponent<FTAddAnimationEnent>();

		//  set layer 
		InitChild(m_Player_fbx.gameObject);
		Renderer[] renders = m_Player_fbx.GetComponentsInChildren<Renderer>();
		// Each renderer gets a new Unlit/Texture material carrying only the old main texture, so
		// the model shows without scene lighting.
		foreach (Renderer r in renders)
		{
			Material mMaterial = new Material(Shader.Find("Unlit/Texture"));
			mMaterial.mainTexture = r.material.mainTexture;
			r.material = mMaterial;
		}

		// 查找Animation并播放默认动画
		Animation mAnimation = m_Player_fbx.GetComponent<Animation>();
		if (mAnimation != null)
		{
			mAnimation.Play( "idle",PlayMode.StopAll );
		}


		CheckIfExisted();

        yield return 0;
    }



	public void RotateModel(Vector2 delta)
	{
		if ( m_player_parent != null )
		{
			// Half a degree per unit of horizontal drag, negated. A delta.x of 10 turns the parent
			// -5 degrees around up.
			float angle = -(delta.x * 0.5f);
			m_player_parent.transform.Rotate( Vector3.up,angle );
		}
	}

	private void InitChild(GameObject obj)
	{
		Transform[] mChildTransforms = obj.transform.GetComponentsInChildren<Transform>();
		foreach (Transform child in mChildTransforms)
		{
			child.gameObject.layer = LayerMask.NameToLayer(m_player_layer);
		}
	}

	public IEnumerator setTexture( UITexture texture )
	{
		// Before InitModel has allocated the texture, this does nothing.
		if (m_rendertexture == null )
			yield break;
		
		texture.mainTexture = m_rendertexture;
		texture.shader = Shader.Find("Unlit/Transparent Colored");
		
		yield return 0;
	}



	// 检测m_player_parent是否存在
	private void CheckIfExisted()
	{
		if (m_player_parent == null)
			Helper.LogError("Create3DModelToShow Error !");

		// Each loaded model carries one FTAddAnimationEnent. With more than one present, the first
		// object named tufu in hierarchy order is destroyed, and only that one.
		FTAddAnimationEnent[] aae = gameObject.transform.GetComponentsInChildren<FTAddAnimationEnent>();
		if (aae.Length > 1)
		{
			foreach (FTAddAnimationEnent s in aae)
			{
				if (s.gameObject.name == "tufu")
				{
					DestroyImmediate(s.gameObject);
					return;
				}
			}
		}
	}

}
