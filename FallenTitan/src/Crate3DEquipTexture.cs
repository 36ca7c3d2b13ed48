/*
 * Shows a weapon effect model to a dedicated camera. Start finds the effect anchor and model
 * camera, moves the rig and disables the camera. ShowWeaponModel must run after that, because it
 * uses the camera unconditionally. It clears the anchor's children, loads an effect prefab chosen
 * by the weapon's profession through an asset-bundle coroutine, then enables the camera and
 * applies per-profession transforms. The shared holder carries the loaded object from the
 * coroutines back, and RotateMode spins the anchor for drag input.
 */
using UnityEngine;
using System.Collections;
using ZalveFen;
using FallenTitan;

public class Crate3DEquipTexture : MonoBehaviour
{
       /// <summary>
       /// Guards against overlapping loads; a call made during a load only records the new weapon
       /// id and returns.
       /// </summary>
       private bool is_loading = false;
       private Camera cameraObj;
       private Transform effUI;

       private GameObject Weapon_obj;
       private GameObject eff_obj;

       public int w = 180;
       public int h = 180;

       /// <summary>
       /// Shared by both loading coroutines; a loader writes its result into holder.obj and the
       /// caller reads it once the load finishes.
       /// </summary>
       GTResourceManager.GameObjectHolder holder = new GTResourceManager.GameObjectHolder();
       private int m_weaponId = 0;

       public int getweaponId
       {
              get
              {
                     return m_weaponId;
              }
              set
              {
                     m_weaponId = value;
              }
       }
       void Start()
       {
              InitModel();
       }

       public void SetEffTarget(Vector3 _screenPos,Transform _effTarget)
       {
              
       }
       
       private void InitModel()
       {       

              if (effUI == null)
              {
                     effUI = transform.transform.Find("Anchor/AnchorEff");
              }

              if (cameraObj == null)
              {
                     // The ModelCamera child must exist and have a Camera component, or this
                     // throws.
                     cameraObj = transform.transform.Find("ModelCamera").GetComponent<Camera>();
              }

              transform.localPosition = new Vector3(0, 0, 22222);

              if (cameraObj != null)
              {
                     cameraObj.gameObject.SetActive(false);
                     // A camera with a higher depth renders after those with lower depth;
                     // cullingMask 1 restricts it to layer 0.
                     cameraObj.depth = 310;
                     cameraObj.transform.localScale = Vector3.one;
                     cameraObj.cullingMask = 1;
              }
       }

       public IEnumerator ShowWeaponModel(int _weaponID)
       {
              // The id is stored before the busy check, so a rejected call still changes which
              // weapon getweaponId reports.
              getweaponId = _weaponID;

              if (is_loading)
                     yield break;

              is_loading = true;

              // 销毁已加载的武器
              if (effUI != null)
              {
                     // Each child is detached before Destroy because Destroy is deferred to the
                     // end of the frame; without detaching, childCount would never drop and this
                     // loop would not end.
                     while (effUI.transform.childCount > 0)
                     {
                            GameObject obj = effUI.transform.GetChild(0).gameObject;
                            obj.transform.parent = null;
                            Destroy(obj);
                     }
              }

              // showLoad and stopWait are paired under the same key around the load.
              Wait.showLoad("loadWeaponEffFirstCharge");
              // The loader runs on the scene manager's MonoBehaviour, and this coroutine waits for
              // it to finish before reading holder.obj.
              yield return FTSceneManager.GetManager().StartCoroutine(showWeapon3DEffModel());              
              eff_obj = holder.obj;
              Wait.stopWait("loadWeaponEffFirstCharge");

              is_loading = false;           //防止资源异步加载出问题

              // The camera is enabled even when no effect was loaded.
              cameraObj.gameObject.SetActive(true);
              if (eff_obj != null)
              {
                     int pfofession = getWeaponProfession(getweaponId);
                     eff_obj.transform.parent = effUI;
                     // This default stays only for the fourth group, which sets only rotation, and
                     // for professions outside all groups.
                     effUI.localPosition = new Vector3(0,0,1000);
                     // The profession groups here must match those in showWeapon3DEffModel, so
                     // that each prefab gets the transform meant for it.
                     if (pfofession == 0 || pfofession == 4 || pfofession == 5)
                     {
                            effUI.localPosition = new Vector3(59.6f, -244.22f, 0f);
                            effUI.localEulerAngles = new Vector3(352.2999f,197.0f,6.200009f);

                            eff_obj.transform.localPosition = Vector3.zero;
                            eff_obj.transform.localEulerAngles = Vector3.zero;
                            eff_obj.transform.localScale = new Vector3(200, 200, 200);
                        
                     }
                     else if (pfofession == 1 || pfofession == 6 || pfofession == 7)
                     {
                            effUI.localPosition = new Vector3(106.7f, -219.5f, 1000);
                            effUI.localEulerAngles = new Vector3(319f, 93f, 358.9f);

                            eff_obj.transform.localPosition = Vector3.zero;
                            eff_obj.transform.localEulerAngles = Vector3.zero;
                            eff_obj.transform.localScale = new Vector3(200, 200, 200);
                     }
                     else if (pfofession == 2 || pfofession == 8 || pfofession == 9)
                     {
                            effUI.localPosition = new Vector3(-43.8f, -107.02f, 1000);
                            effUI.localEulerAngles = new Vector3(27.2f, 54.99998f, 359.3999f);

                            eff_obj.transform.localPosition = Vector3.zero;
                            eff_obj.transform.localEulerAngles = Vector3.zero;
                            eff_obj.transform.localScale = new Vector3(200, 200, 200);
                     }
                     else if (pfofession == 3 || pfofession == 10 || pfofession == 11)
                     {
                            effUI.localEulerAngles = new Vector3(-6.2f, 245.5f, 358.9f);

                            // This group offsets the effect itself rather than the anchor and uses
                            // scale 120 instead of 200.
                            eff_obj.transform.localPosition = new Vector3(-69.370f, -93.5f, 0);
                            eff_obj.transform.localEulerAngles = Vector3.zero;
                            eff_obj.transform.localScale = new Vector3(120, 120, 120);
                     }
              }
       }


       public IEnumerator setTexture(UITexture texture)
       {       
              if (texture != null)
              {
                     texture.gameObject.SetActive(true);

                     // Shader.Find returns null when the named shader is not included in the
                     // build.
                     texture.shader = Shader.Find("Unlit/Transparent Colored");
              }

              // Yields one frame after the texture is set up.
              yield return 0;
       }

       public void RotateMode(Vector2 delta)
       {
              // The negated horizontal delta is applied as degrees about the anchor's local up
              // axis.
              if (effUI != null)
                     effUI.transform.Rotate(Vector3.up, -delta.x);
       }
       
       protected string fbxPath()
       {
              return "anim/character/";
       }
       private IEnumerator showWeapon3DModel(string modelName)
       {
              Player Me = FTPlayerLocal.Instance();
              // Builds a path of the form anim/character/<asset name>/fashion/<modelName>.prefab.
              string resPath = fbxPath() + Me.getAssertName() + "/fashion/" + modelName + ".prefab";
              yield return FTSceneManager.GetManager().StartCoroutine(GTResourceManager.CreateGameObjectAsyncFromAssetBundle(holder, resPath, false));
              // On a failed load, the default model returned by getWeaponModel(0) is tried; a
              // second failure leaves holder.obj null.
              if (holder.obj == null)
              {
                     string defaultResName = fbxPath() + Me.getAssertName() + "/fashion/" + getWeaponModel(0) + ".prefab";
                     yield return FTSceneManager.GetManager().StartCoroutine(GTResourceManager.CreateGameObjectAsyncFromAssetBundle(holder, defaultResName,true));
                     if (holder.obj == null)
                            yield break;
              }
       }
       private IEnumerator showWeapon3DEffModel()
       {
              // Reads the current getweaponId, so the prefab matches the id stored when this
              // coroutine starts.
              int pfofession = getWeaponProfession(getweaponId);
              string resPath = string.Empty;

              if (pfofession == 0 || pfofession == 4 || pfofession == 5)
              {
                     resPath = "effect/WeaponEff/EffOnWeaponForUI/Weapon_Warrior.prefab";
              }
              else if (pfofession == 1 || pfofession == 6 || pfofession == 7)
              {
                     resPath = "effect/WeaponEff/EffOnWeaponForUI/Weapon_Mage.prefab";
              }
              else if (pfofession == 2 || pfofession == 8 || pfofession == 9)
              {
                     resPath = "effect/WeaponEff/EffOnWeaponForUI/Weapon_Archer.prefab";
              }
              else if (pfofession == 3 || pfofession == 10 || pfofession == 11)
              {
                     resPath = "effect/WeaponEff/EffOnWeaponForUI/Weapon_Pastor.prefab";
              }

              yield return FTSceneManager.GetManager().StartCoroutine(GTResourceManager.CreateGameObjectAsyncFromAssetBundle(holder, resPath, false));
              
       }
       /// <summary>
       /// 获取武器模型
       /// </summary>       
       private string getWeaponModel(int weaponId)
       {
              EquipMotionType tmpType = CharacterFashion.getWeaponMotionGroup(weaponId);

              // Weapon id 0, like a missing module value below, falls back to weapon_default2 for
              // double-hand motion groups and to weapon_default1 otherwise.
              if (weaponId == 0)
              {
                     if (tmpType == EquipMotionType.MGT_DoubleHand)
                            return "weapon_default2";
                     else
                            return "weapon_default1";
              }
              string sql = "select module from type_equipfacade where id =" + weaponId;
              localItem item = null;
              Helper.Log("sql=" + sql);
              // Reads the module column of the type_equipfacade row for this weapon id.
              string modelName = Helper.readLocalTableToStr(sql, ref item, "module");
              if (string.IsNullOrEmpty(modelName))
              {
                     if (tmpType == EquipMotionType.MGT_DoubleHand)
                            return "weapon_default2";
                     else
                            return "weapon_default1";
              }
              return modelName;
       }
       /// <summary>
       /// 获取武器职业类型
       /// </summary>       
       private int getWeaponProfession(int weaponId)
       {
              string sql = "select profession from type_equip where id =" + weaponId;
              localItem item = null;
              // The profession read from type_equip selects both the prefab and its placement.
              int profession = Helper.readLocalTableToInt(sql, ref item, "profession");
              return profession;
       }


       
}

/// <summary>
/// Records the local position at Start and writes it back every frame, pinning the object in its
/// parent's space against changes made elsewhere.
/// </summary>
class ResetPostion : MonoBehaviour
{
	private Vector3 m_postion = Vector3.zero;
	void Start()
	{
		m_postion = transform.localPosition;
	}
	void Update()
	{
		transform.localPosition = m_postion;
	}
}
