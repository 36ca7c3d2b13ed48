/*
 * Base model wrapper holding a GameObject and its asset name. Load instantiates the object from an
 * asset bundle through a coroutine on the scene manager. GetBounds merges renderer bounds into one
 * box and skips scene-effect renderers. CreatePlane builds a textured quad placed in front of a
 * camera, sized in fractions of that camera's view at a given distance.
 */
using UnityEngine;
using System.Collections;

namespace ZalveFen
{
	/// <summary>
	/// 模型
	/// </summary>
	public class GTModel
	{
		//游戏对象
		public GameObject gameObject;
		//资源名称
		public string assetName;

		//构造
		public GTModel()
		{
		}

		//加载资源
		public virtual IEnumerator Load(string name)
		{
			GTResourceManager.GameObjectHolder holder = new GTResourceManager.GameObjectHolder();
			// Runs the load on the scene manager so this plain class can wait on it; holder.obj is
			// read only after the load finishes.
			yield return FTSceneManager.GetManager().StartCoroutine(GTResourceManager.CreateGameObjectAsyncFromAssetBundle(holder, name, true));
			gameObject = holder.obj;
			assetName = name; 
			yield return 0;
		}

        //销毁对象
		public virtual void Destroy()
		{
            // Destroys the object at once; the field keeps the destroyed reference, which Unity
            // then compares equal to null.
            UnityEngine.Object.DestroyImmediate(gameObject);
		}

		/// <summary>
		/// 获得模型边界
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public static Bounds GetBounds(GameObject obj)
		{
			// Extreme starting values let the first counted renderer set both corners. With no
			// counted renderers, the result has center zero and size negative infinity.
			Vector3 min = new Vector3(float.MaxValue, float.MaxValue, float.MaxValue);
			Vector3 max = new Vector3(float.MinValue, float.MinValue, float.MinValue);
	
			// true includes inactive children.
			Renderer[] renderers = obj.GetComponentsInChildren<Renderer>(true);
			Transform effParent = null;

			FTGroundArea cell = obj.transform.GetComponent<FTGroundArea>();
			if(cell != null)
			{
				// Only objects with an FTGroundArea look up an effect subtree at
				// assetName/sceneEffect; otherwise no renderer is skipped.
				effParent = obj.transform.Find(cell.attribute.assetName+"/sceneEffect"); 
			}

			foreach(Renderer renderer in renderers)
			{
				// Skips renderers inside the effect subtree, checked on the renderer, its parent
				// and its grandparent; IsChildOf also counts the transform itself.
				if(effParent != null && (renderer.transform.IsChildOf(effParent) || renderer.transform.parent.IsChildOf(effParent) || renderer.transform.parent.parent.IsChildOf(effParent))) {
					continue;
				}

				if(renderer.bounds.min.x < min.x)
				{
					min.x = renderer.bounds.min.x;
				}
				if(renderer.bounds.min.y < min.y)
				{
					min.y = renderer.bounds.min.y;
				}
				if(renderer.bounds.min.z < min.z)
				{
					min.z = renderer.bounds.min.z;
				}
				if(renderer.bounds.max.x > max.x)
				{
					max.x = renderer.bounds.max.x;
				}
				if(renderer.bounds.max.y > max.y)
				{
					max.y = renderer.bounds.max.y;
				}
				if(renderer.bounds.max.z > max.z)
				{
					max.z = renderer.bounds.max.z;
				}
			}
	
			// Bounds takes a center and a full size. For example, min (0,0,0) and max (4,2,6) give
			// center (2,1,3) and size (4,2,6).
			return new Bounds((min+max)/2, max-min);                                                             
		}

		/// <summary>
		/// destRelative places the quad in fractions of the camera's view, with the origin at the
		/// top left and y growing downward. srcRelative selects a texture region in the same
		/// top-left convention.
		/// </summary>
		public IEnumerator CreatePlane(string name, Rect destRelative, Rect srcRelative, string textureName, float distance, Camera camera)
		{
			//创建一个具有指定名称的GameObject
            gameObject = new GameObject(name); 

			//加载纹理
			GTResourceManager.ObjectHolder holder = new GTResourceManager.ObjectHolder();
			yield return FTSceneManager.GetManager().StartCoroutine(GTResourceManager.AssetBundleLoadAsync(holder, textureName, typeof(Texture)));
			Texture texture = holder.obj as Texture;

			//创建网格（注意坐标的变换和纹理坐标的对应）
			MeshFilter meshFilter = gameObject.AddComponent<MeshFilter>();

			Rect dest_ = new Rect(destRelative);

			// Height of the view at distance is 2·distance·tan(fov/2); fov 60 and distance 10 give
			// about 11.55, and the width is that times camera.aspect.
			float zoom = Mathf.Tan(camera.fieldOfView/2 * Mathf.PI/180)*distance*2;
			Vector3[] vertices = new Vector3[4]
			{
				new Vector3(dest_.x,                dest_.y,                 0),
				new Vector3(dest_.x+dest_.width,    dest_.y,                 0),
				new Vector3(dest_.x+dest_.width,    dest_.y+dest_.height,    0),
				new Vector3(dest_.x,                dest_.y+dest_.height,    0)
			};
			
			// V is 1 minus y, so srcRelative (0,0,0.5,0.5) maps the top-left quarter of the
			// texture, with v running from 1 down to 0.5.
			Vector2[] uvs = new Vector2[4]
			{
				new Vector2(srcRelative.x,                  1-srcRelative.y),
				new Vector2(srcRelative.x+srcRelative.width,1-srcRelative.y),
				new Vector2(srcRelative.x+srcRelative.width,1-(srcRelative.y+srcRelative.height)),
				new Vector2(srcRelative.x,                  1-(srcRelative.y+srcRelative.height))
			};
			
			// Two triangles split the quad along the diagonal between vertices 0 and 2.
			int[] triangles = new int[6]
			{
				0, 2, 1,
				0, 3, 2
			};
			
			// Local -z faces the camera once the plane's forward is set to the camera's forward
			// below.
			Vector3[] normals = new Vector3[4]
			{
				new Vector3(0, 0, -1),
				new Vector3(0, 0, -1),
				new Vector3(0, 0, -1),
				new Vector3(0, 0, -1)
			};
			
			Mesh mesh = new Mesh();
			mesh.vertices = vertices;
			mesh.uv = uvs;
			mesh.triangles = triangles;
			mesh.normals = normals;
			meshFilter.mesh = mesh;
			
			//设置网格位置
			gameObject.transform.localPosition = Vector3.zero;
			// Puts the origin on the view axis at distance in front of the camera, before the
			// offset below.
			gameObject.transform.position = camera.transform.position+camera.transform.forward*distance;

			// Scales the unit quad to the view's width and height; the negative y makes
			// destRelative y grow downward.
			gameObject.transform.localScale = new Vector3(zoom*camera.aspect, -zoom, 1);
			// Moves the origin to the view's top-left corner along the camera's own axes, so dest
			// (0,0) lands top left and (1,1) bottom right. Because the move uses camera axes,
			// setting the rotation afterwards does not change it.
			gameObject.transform.Translate((-zoom*camera.aspect/2), zoom/2, 0, camera.transform);

			gameObject.transform.forward = camera.transform.forward;
			gameObject.transform.up = camera.transform.up;
			gameObject.transform.right = camera.transform.right;
			 
            //创建材质、设置属性并贴图
			MeshRenderer meshRenderer = gameObject.AddComponent<MeshRenderer>();
			meshRenderer.castShadows = false;
			meshRenderer.receiveShadows = false;
			meshRenderer.useLightProbes = true;
            Shader sdr = Shader.Find("Diffuse");


			// Reading .material creates a per-renderer material instance, and the next line reuses
			// that same instance.
			meshRenderer.material = new Material(sdr);
			meshRenderer.material.mainTexture = texture;
            yield return 0;
        }
	}
}
