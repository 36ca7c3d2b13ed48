/*
 * Loads a ground model from two assets, the main prefab and a collider model parented under it. It
 * then gives every mesh lightmap index 0 and orders the ground meshes' render queues by height.
 * The constructor sets the global ambient light and a single linear-space lightmap, so creating an
 * instance changes scene-wide render settings.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace ZalveFen
{
	public class GTGround : GTModel {
	
		public GTGround()
		{
			RenderSettings.ambientLight = Color.white;
			// The lightmap array is filled in and given to LightmapSettings.lightmaps here,
			// along with the mode and color space.
			LightmapData[] lightdatas = new LightmapData[1];
			lightdatas[0] = new LightmapData ();
			// This texture fills slot 0, the index that Load assigns to every MeshRenderer.
			lightdatas[0].lightmapFar = Resources.Load ("test/LightmapFar-2", typeof(Texture)) as Texture2D; 
			LightmapSettings.lightmaps = lightdatas;
			LightmapSettings.lightmapsMode = LightmapsMode.Single;
			LightmapSettings.bakedColorSpace = ColorSpace.Linear;
		}

		public override IEnumerator Load (string name)
		{
			GTResourceManager.GameObjectHolder holder = new GTResourceManager.GameObjectHolder();
			// 加载预设的主干（只有主干）
			yield return FTSceneManager.GetManager().StartCoroutine(GTResourceManager.CreateGameObjectAsyncFromAssetBundle(holder, name+".prefab", false));
            // Load is overridden without calling the base, so assetName is not set here.
            gameObject = holder.obj;
             //加载碰撞体
			yield return FTSceneManager.GetManager().StartCoroutine(GTResourceManager.CreateGameObjectAsyncFromAssetBundle(holder, name+"_colliders.fbx", false));
			// The holder is reused, so holder.obj is now the collider object, attached under the
			// ground.
			holder.obj.transform.parent = gameObject.transform; 
            holder.obj.name = "colliders";  


			// 材质重排
			MeshRenderer[] meshes = gameObject.GetComponentsInChildren<MeshRenderer>();

			// 所有地面的MeshRenderer
			List<MeshRenderer> grounds = new List<MeshRenderer>();

			// The meshes are collected after the colliders are attached, so collider renderers
			// also get index 0.
			foreach(MeshRenderer mesh in meshes)
			{
				if (mesh.name.StartsWith("ground_"))
				{
					grounds.Add(mesh);
				}

				// 设置平行光影响的LightMap
				mesh.lightmapIndex = 0;
			}

			// 地面按y轴坐标从小到大排序
			grounds.Sort(GroundComparison);

			// 重设地面材质renderQueue	
			for (int i = 1; i < grounds.Count; i++)
			{
				// Chains the queues upward from the lowest ground: if the lowest material has
				// 2000, the next higher gets 2001, then 2002. With zero or one ground, nothing
				// changes.
				grounds[i].sharedMaterial.renderQueue = grounds[i-1].sharedMaterial.renderQueue+1;
			}
              yield return 0; 
		}
	
		/// <summary>
		/// Orders by world y ascending; equal heights compare as 0.
		/// </summary>
		private int GroundComparison(MeshRenderer g1, MeshRenderer g2)
		{
			float delta = g1.transform.position.y - g2.transform.position.y;
			
			if (delta < 0) 
			{
				return -1;
			}
			else if (delta > 0)
			{
				return 1;
			}
			
			return 0;	
		}
	}
}
