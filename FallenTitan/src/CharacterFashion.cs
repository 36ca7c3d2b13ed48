/*
 * Builds and restyles character models from asset bundles. getFashionBody loads a profession's
 * base body into a holder and then swaps each part in turn through changeFashionByResName, which
 * copies a loaded part's mesh, materials and bone bindings onto the body's part renderer. Model
 * names come from local table queries, with a named default model whenever an id is 0, a row is
 * missing or a load fails. combineCharacter separately merges up to four part renderers into one
 * skinned mesh drawn with a single multi-texture material.
 */
using UnityEngine;
using FallenTitan;

class CharacterFashion
{
	/// <summary>
	/// Returns a new instance of the local player's body object, or null if the copy is not a
	/// GameObject.
	/// </summary>
	static public GameObject getFashionBody()
	{
		Object obj = UnityEngine.Object.Instantiate(FallenTitan.FTPlayerLocal.Instance().bodyObj as Object);
		return obj as GameObject;
	}


    static public System.Collections.IEnumerator getFashionBody(ZalveFen.GTResourceManager.GameObjectHolder holder, System.Collections.Generic.List<int> fashionInfo, int weaponId, Profession pro)
    {
        if (holder == null)
        {
            yield break;
        }
        string resName = Player.professhionToResName(pro);

        if (string.IsNullOrEmpty(resName))
        {
            Helper.LogError("CharacterFashion,getFashionBody failed!profession is no res name,profession=" + pro);
            yield break;
        }

        // Any model already in the holder is destroyed before the new base body loads into the
        // same holder.
        if (holder.obj != null)
        {
            GameObject.Destroy(holder.obj);
        }

        string resPath = "anim/character/" + resName + "/";
        string baseBodyPath = resPath + resName + ".prefab";

        // The coroutine waits here for the load; on failure holder.obj stays null, which the next
        // check catches.
        yield return FTSceneManager.GetManager().StartCoroutine(ZalveFen.GTResourceManager.CreateGameObjectAsyncFromAssetBundle(holder, baseBodyPath, true));

        if (holder.obj == null)
        {
            Helper.LogError("CharacterFashion,getFashionBody failed!base body not exist!path=" + baseBodyPath);
            yield break;
        }
        Animation anim = holder.obj.GetComponent<Animation>();
        if (anim != null)
        {
            // Every animation state on the base body is set to the shared speed-up rate.
            foreach (AnimationState state in anim)
            {
                state.speed = ZalveFen.GTResourceManager.p_AnimSpeedUp;
            }
        }

        EquipMotionType mg = EquipMotionType.MGT_SingleHand;
        // The list index is cast straight to FashionPart, so entry 0 is head, 1 jacket, 2 pants
        // and 3 weapon; each swap is waited for before the next begins.
        for (int i = 0; i != fashionInfo.Count; ++i)
        {
            FashionPart part = (FashionPart)i;
            int fashionId = fashionInfo[i];
            if (part == FashionPart.weapon)
            {
                // mg is set only here, so a list without a weapon entry leaves the idle choice and
                // the weapon effect on single-hand.
                mg = getWeaponMotionGroup(weaponId);
                bool isFashion = false;
                int wId = weaponId;
                // A nonzero fashion weapon entry switches the model lookup to the fashion table,
                // using the fashion id in wId; the strengthen effect keeps the equipped id.
                if (fashionInfo[(int)FashionPart.weapon] != 0)
                {
                    isFashion = true;
                    wId = fashionInfo[(int)FashionPart.weapon];
                }
                
                string modelName = getWeaponModel(wId, mg, isFashion);
                modelName = resPath + "fashion/" + modelName + ".prefab";
                yield return FTSceneManager.GetManager().StartCoroutine(changeFashionByResName(holder.obj, FashionPart.weapon, modelName));
            }
            else
            {
                string modelName = null;
                if (fashionId == 0)
                {
                    modelName = part.ToString() + "_default";
                }
                else
                {
                    modelName = getFationModuleName(fashionId);
                    //原因同武器装备 useridtofashion 表中保存了id但fashionform中没有此id导致错误, 最终结果是使用默认的壳
                    if (string.IsNullOrEmpty(modelName))
                    {
                        Helper.LogError("getFashionBody error!,model is not exist in table,part=" + part + ",fashionId=" + fashionId);
                        modelName = part.ToString() + "_default";
                    }
                }
                string equipAssetBundleName = resPath + "fashion/" + modelName + ".prefab";
                yield return FTSceneManager.GetManager().StartCoroutine(changeFashionByResName(holder.obj, part, equipAssetBundleName));
            }
        }
        // Double-hand weapons idle on "idle_a" and all others on "idle"; StopAll stops any other
        // playing clip.
        if (holder.obj != null && holder.obj.animation != null)
        {

            if (mg == EquipMotionType.MGT_DoubleHand)
            {
                holder.obj.animation.Play("idle_a", PlayMode.StopAll);
            }
            else
            {
                holder.obj.animation.Play("idle", PlayMode.StopAll);
            }
        }
        if(holder.obj != null)
        {
            // The strengthen effect gets the equipped weaponId rather than the fashion id, and is
            // started without waiting for it.
            FTSceneManager.GetManager().StartCoroutine(WeaponStrengthenEff.staticAddWeaponEff(holder.obj, pro, mg, weaponId, 0));
        }
    }

    //fashion id = 0时使用默认的武器
	static string getWeaponModel(int weaponId, EquipMotionType motionGroup, bool isFashion)
	{
		// An id of 0 returns the default model for the motion group without reading a table.
		if(0 == weaponId)
		{
			if(motionGroup == EquipMotionType.MGT_DoubleHand)
			{
				return "weapon_default2";
			}
			else
			{
				return "weapon_default1";
			}
		}
		else
		{
			string sql;
			if(isFashion)
			{
				// Fashion weapons match on both the fashion id and the motion group name, so one
				// fashion id can hold a model per motion group.
				sql = "select module from type_fashionfacade where fashionid=" + weaponId  + " and motion_group='" + motionGroup.ToString() + "'";
			}
			else
			{
				sql = "select module from type_equipfacade where id =" + weaponId;
			}
			localItem tItem = null;
			string retStr = Helper.readLocalTableToStr(sql, ref tItem, "module");
			if(string.IsNullOrEmpty(retStr))
			{
				//此处是因为服务器上某角色对应武器表中保存了具体的武器id， 但具体武器表中已经没有相应的id,
				//此时单机错误，且无法进行其它操作，故使用默认的武器
				if(motionGroup == EquipMotionType.MGT_DoubleHand)
				{
					return "weapon_default2";
				}
				else
				{
					return "weapon_default1";
				}
			}
			return retStr;
		}
	}

    /// <summary>
    /// Ids of zero or below encode a default part as the negated enum value, so -2 gives pants and
    /// the name becomes the part name plus the fixed default suffix. Positive ids read the material
    /// column by the id column, and a missing row (tItem null) gives an empty string.
    /// </summary>
    static public string getFationMaterialName(int fationId)
    {
        if (fationId <= 0)
        {
            FashionPart part = (FashionPart)(-fationId);
            return part.ToString() + "_defualt.png";
        }
        else
        {
            localItem tItem = null;
            string sql = "select material from type_fashionfacade where id =" + fationId;
            string retStr = Helper.readLocalTableToStr(sql, ref tItem, "material");
            if (tItem != null)
            {
                return retStr + ".png";
            }
            else
            {
                return string.Empty;
            }
        }
    }

    static public string getFationModuleName(int fationId)
    {
        localItem tItem = null;
        // The key is the fashionid column; no matching row returns an empty string, which
        // getFashionBody answers with the part's default model.
        string sql = "select module from type_fashionfacade where fashionid =" + fationId;
        string retStr = Helper.readLocalTableToStr(sql, ref tItem, "module");
        if (tItem != null)
        {
            return retStr;
        }
        else
        {
            return string.Empty;
        }
    }

    static public EquipMotionType getWeaponMotionGroup(int weaponId)
    {
        if (0 == weaponId)
        {
            return EquipMotionType.MGT_SingleHand;
        }

        localItem tItem = null;
        string sql = "select motion_group from type_equipfacade where id =" + weaponId;
        string retStr = Helper.readLocalTableToStr(sql, ref tItem, "motion_group");

        if (string.IsNullOrEmpty(retStr))
        {
            Helper.LogError("player::getWeaponMotionGroup error,weaponId=" + weaponId);
            return EquipMotionType.MGT_SingleHand;
        }
        // The column text must spell an EquipMotionType member, since Enum.Parse throws otherwise.
        EquipMotionType motionType = (EquipMotionType)System.Enum.Parse(typeof(EquipMotionType), retStr);
        return motionType;
    }

    // part单独传入的原因是weapon的默认id不为0
    static public string getDefaultFashionResName(FashionPart part)
    {
        if (FashionPart.weapon == part)
        {
            return "weapon_default1";
        }
        else
        {
            return part.ToString() + "_default";
        }
    }

    /// <summary>
    /// Loads one part prefab, moves its mesh, materials and bones onto the character's renderer for
    /// that part, then destroys the prefab. On a failed load, the first profession name from
    /// Player.OCC_ANIM_ASSETBUNDLE_NAMES found in resPath picks that profession's default model for
    /// the part. No match, or a failed default load, ends the swap with the character unchanged.
    /// </summary>
    static public System.Collections.IEnumerator changeFashionByResName(GameObject character, FashionPart part, string resPath)
    {
        ZalveFen.GTResourceManager.GameObjectHolder holder = new ZalveFen.GTResourceManager.GameObjectHolder();
        yield return FTSceneManager.GetManager().StartCoroutine(ZalveFen.GTResourceManager.CreateGameObjectAsyncFromAssetBundle(holder, resPath, true));
        GameObject equip = holder.obj;
        if (equip == null)
        {
            Helper.LogError("changeFashionByResName error,fashion res load failed:name=" + character.name + ",resPath=" + resPath);
            string defaultName = null;
            for (int i = 0; i != Player.OCC_ANIM_ASSETBUNDLE_NAMES.Length; ++i)
            {
                if (resPath.Contains(Player.OCC_ANIM_ASSETBUNDLE_NAMES[i]))
                {
                    defaultName = Player.OCC_ANIM_ASSETBUNDLE_NAMES[i];
                    break;
                }
            }
            if (string.IsNullOrEmpty(defaultName))
            {
                yield break;
            }
            string defaultResName = "anim/character/" + defaultName + "/fashion/" + getDefaultFashionResName(part) + ".prefab";
            yield return FTSceneManager.GetManager().StartCoroutine(ZalveFen.GTResourceManager.CreateGameObjectAsyncFromAssetBundle(holder, defaultResName, true));
            if (holder.obj == null)
            {
                Helper.LogError("load default fashion res failed,resname=" + defaultResName);
                yield break;
            }
            equip = holder.obj;
        }
        GameObject body = character;
        // A missing part child gets a new renderer object under the character, at its origin,
        // unrotated and on the character's layer.
        Transform partTram = body.transform.FindChild(part.ToString());
        SkinnedMeshRenderer smr = null;
        if (partTram != null)
        {
            GameObject partObj = (partTram as Transform).gameObject;
            smr = partObj.GetComponent<SkinnedMeshRenderer>();
        }
        else
        {
            smr = new GameObject(part.ToString()).AddComponent<SkinnedMeshRenderer>();
            smr.transform.parent = character.transform;
            smr.transform.localRotation = Quaternion.identity;
            smr.transform.localPosition = Vector3.zero;
            smr.gameObject.layer = character.layer;
        }
        if (smr != null)
        {
            // The renderer is set to keep updating while off screen.
            smr.updateWhenOffscreen = true;
        }

        SkinnedMeshRenderer smr_equip = equip.GetComponentInChildren<SkinnedMeshRenderer>();
        // The candidate bones are the body's "root" child and every transform under it.
        GameObject anim_bones_root = body.transform.FindChild("root").gameObject;
        System.Collections.Generic.List<Transform> anim_bones = new System.Collections.Generic.List<Transform>();
        anim_bones.Add(anim_bones_root.transform);
        anim_bones.AddRange(anim_bones_root.GetComponentsInChildren<Transform>());
        Transform[] bones = new Transform[smr_equip.bones.Length];
        // Each bone of the loaded mesh is matched by name against the body skeleton, taking the
        // first match. The new array keeps the loaded mesh's bone order, so its bone weights still
        // point at the right bones. A name with no match destroys the prefab and ends the swap
        // before any mesh is copied.
        for (int b = 0; b < bones.Length; b++)
        {
            Transform t = null;
            foreach (Transform bone in anim_bones)
            {
                if (smr_equip.bones[b].name == bone.name)
                {
                    t = bone;
                    break;
                }
            }
            if (t == null)
            {
                Helper.LogError("can't find bone " + smr_equip.bones[b].name);
                GameObject.DestroyImmediate(equip);
                yield break;
            }
            bones[b] = t;
        }
        smr.bones = bones;
        smr.sharedMesh = smr_equip.sharedMesh;
        smr.material = smr_equip.material;
        smr.materials = smr_equip.materials;
        GameObject.DestroyImmediate(equip);
    }

    /// <summary>
    /// These static buffers are shared by every combineCharacter call and are cleared at its start
    /// and end.
    /// </summary>
    private static System.Collections.Generic.List<Color> newcolor = new System.Collections.Generic.List<Color>();
    private static System.Collections.Generic.List<Transform> newBone = new System.Collections.Generic.List<Transform>();
    private static CombineInstance[] combine_list = { new CombineInstance(), new CombineInstance(), new CombineInstance(), new CombineInstance() };

    /// <summary>
    /// Sized by FashionPart.count, so at most four renderers are merged, one per texture property
    /// in shaderTexName.
    /// </summary>
    private static SkinnedMeshRenderer[] Skins = new SkinnedMeshRenderer[(int)FashionPart.count];
    static Shader pshader = null;
    static string[] shaderTexName = new string[] { "_head", "_body", "_pants", "_weap" };
    /// <summary>
    /// Merges the character's part renderers into one skinned mesh with one material. Each part's
    /// texture goes into a shader property chosen by its slot position, and every vertex gets a
    /// gray color that tags which slot it came from. The original part objects are destroyed
    /// afterwards.
    /// </summary>
    static public void combineCharacter(GameObject oldcharacter)
    {
        if (oldcharacter == null)
        {
            return;
        }
        // The shader is looked up once and cached in a static field for later calls.
        if (pshader == null)
        {
            pshader = Shader.Find("Custom/customSkin");
		}
        if(pshader == null)
        {
            Helper.LogError("find shader diffus faild");
        }
        Material newmaterial = new Material(pshader);
        newmaterial.color = new Color(0.9f, 0.9f, 0.9f, 1f);
        newcolor.Clear();
        newBone.Clear();
        System.Array.Clear(Skins, 0, Skins.Length);
        System.Array.Clear(combine_list, 0, combine_list.Length);

        Transform oldbody = oldcharacter.transform;
        int index = 0;
        // Only children with no children of their own are taken, which skips the skeleton
        // hierarchy; collection stops after the fourth renderer found.
        for (int i = 0, iMax = oldbody.childCount; i != iMax && index != Skins.Length; ++i)
        {
            Transform child = oldbody.GetChild(i);
            if (child.childCount != 0)
            {
                continue;
            }
            SkinnedMeshRenderer skin = child.GetComponent<SkinnedMeshRenderer>();
            if (skin != null)
            {
                Skins[index] = skin;
                ++index;
            }
        }
        int error = 0;
        for (int a = 0; a < Skins.Length; a++)
        {
            SkinnedMeshRenderer skin = Skins[a];
            if (skin == null)
            {
                continue;
            }
            Transform[] bones = skin.bones;
            newBone.AddRange(bones);
            Material material = skin.sharedMaterial;
            if (material != null && material.mainTexture != null)
            {
                // The slot index, not the child's name, picks the texture property: the first leaf
                // renderer found fills _head whatever part it is.
                newmaterial.SetTexture(shaderTexName[a], material.mainTexture);
            }

            Mesh mesh = skin.sharedMesh;
            if (mesh == null)
            {
                error++;
                continue;
            }
            Vector2[] uvs = mesh.uv;
            // Slot tags are a/4, giving 0, 0.25, 0.5 and 0.75; one color is added per uv entry, so
            // each mesh contributes one tag per vertex.
            float f = (float)a / Skins.Length;
            for (int h = 0; h < uvs.Length; h++)
            {
                newcolor.Add(new Color(f, f, f, f));
            }
            combine_list[a].mesh = Skins[a].sharedMesh;

        }
        GameObject newbody = new GameObject("newbody");
        newbody.transform.parent = oldcharacter.transform;
        newbody.transform.localScale = Vector3.one;
        newbody.transform.localPosition = Vector3.zero;
        newbody.transform.localScale = Vector3.one;

        Mesh newmesh = new Mesh();
        newmesh.name = "newbodymesh";
        // mergeSubMeshes true yields one submesh for the single material, and useMatrices false
        // leaves each source mesh's vertices untransformed.
        newmesh.CombineMeshes(combine_list, true, false);
        // Colors and bones were appended in the same slot order as the meshes, so they line up
        // with the combined vertices.
        newmesh.colors = newcolor.ToArray();
        SkinnedMeshRenderer psmr = newbody.AddComponent<SkinnedMeshRenderer>();
        psmr.sharedMesh = newmesh;
        psmr.bones = newBone.ToArray();
        psmr.material = newmaterial;
        psmr.castShadows = true;
        psmr.receiveShadows = false;
        psmr.useLightProbes = true;
        // The original part objects are destroyed; the check keeps newbody itself from being
        // removed.
        for (int i = 0; i < Skins.Length; ++i)
        {
            SkinnedMeshRenderer skin = Skins[i];
            if (skin != null && skin.gameObject != newbody)
            {
                GameObject.Destroy(skin.gameObject);
            }
        }
        // The merged body takes its parent character's layer.
        newbody.layer = (newbody.transform.parent as Transform).gameObject.layer;
        newBone.Clear();
        newcolor.Clear();
    }

    /// <summary>
    /// The four values below count index fashion lists, Skins and the default model names; count
    /// sizes Skins, and the parts above it fall outside both.
    /// </summary>
    public enum FashionPart
    {
        head = 0,
        jacket = 1,
        pants = 2,
        weapon = 3,
        count = 4,
        face = 5,
        back = 6,
        gloves = 7,
        shoes = 8,
    }
}
