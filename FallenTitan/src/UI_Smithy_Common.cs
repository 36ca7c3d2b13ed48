/*
 * Static helpers for smithy screens that load item icons from packed files by type, swap shaders,
 * clear textures and test whether a type is equipment. There is also an instance method that
 * checks whether two fashion items can be composed; it looks up both rows in type_fashion and
 * requires the same profession and equip place.
 */
using UnityEngine;

public class UI_Smithy_Common:MonoBehaviour
{

	public static void SetTexture(uint typeId, UITexture texture)
	{
		if (texture == null)
		{
			return;
		}
		
		Type_Object to = Local_Type_Object.getInstance().GetObj(typeId);
		SetTexture(to, texture);
	}
	
	public static void SetTexture(Type_Object to, UITexture texture)
	{
		if (texture == null)
		{
			return;
		}
		
		if (to == null)
		{
			Helper.Log("not find typeid");
			// An unknown type gets the fallback image "icon/titu.png" instead of an empty texture.
			texture.mainTexture = PakFileManager.getInstance().getTextureFromPak("icon/titu.png");
			return;
		}
		
		// The resulting path is "icon/" followed by the type's icon name.
		texture.mainTexture = PakFileManager.getInstance().getTextureFromPak(string.Join("/", new string[] { "icon", to.m_objecticon }));
	}
	
	public static void SetShader(UITexture texture, string name)
	{
		if (texture != null)
		{
			// Shader.Find returns null for an unknown name, and that null is assigned as is.
			Shader shader = Shader.Find(name);
			texture.shader = shader;
		}
	}
	
	public static bool IsEquip(uint typeId)
	{
		Type_Object to = Local_Type_Object.getInstance().GetObj(typeId);
		// Only types whose m_kind equals 10 count here; an unknown type id returns false.
		if (to == null || to.m_kind != 10)
		{
			return false;
		}
		return true;
	}

    public static void EmptyTexture(UITexture texture)
    {
        if (texture != null)
        {
            texture.mainTexture = null;
			// Both the texture and the material are dropped.
			texture.material = null;
        }
    }
	
	public bool FashionIsCompose(uint typeId1, uint typeId2)
	{
		bool result = false;
		string format = "select * from type_fashion where id={0}";
		localItem item1 = null;
		localItem item2 = null;
		
		// A missing row shows the "table no content" prompt and returns false.
		if (!LocalConifg.getInstance().getLocalItem(string.Format(format, typeId1), out item1) ||
			item1 == null)
		{
			PromptMessage.GetInterface().notifyOneEvent(Vector2.zero, Localization.Localize("table no content"));
			return result;
		}
		
		if (!LocalConifg.getInstance().getLocalItem(string.Format(format, typeId2), out item2) ||
			item2 == null)
		{
			PromptMessage.GetInterface().notifyOneEvent(Vector2.zero, Localization.Localize("table no content"));
			return result;
		}
		
		// If either read fails, the result stays false and no prompt is shown; && skips
		// item2.read() when item1.read() fails.
		if (item1.read() && item2.read())
		{
			int job1 = item1.getByColumnName("profession", 0);
			int job2 = item2.getByColumnName("profession", 0);
			// Profession is checked before equip place, and each mismatch shows its own prompt.
			if (job1 == job2)
			{
				int place1 = item1.getByColumnName("equipplace", 0);
				int place2 = item2.getByColumnName("equipplace", 0);
				if (place1 == place2)
				{
					result = true;
				}
				else
				{
					PromptMessage.GetInterface().notifyOneEvent(Vector2.zero, Localization.Localize("fashion compose condition 3"));
				}
			}
			else
			{
				PromptMessage.GetInterface().notifyOneEvent(Vector2.zero, Localization.Localize("fashion compose condition 2"));
			}
		}
		
		// Both items are closed once the comparison is done, whatever its result.
		item1.close();
		item2.close();
		
		return result;
	}
}
