using UnityEngine;

/// <summary>
/// What the scene builders make alike: plain objects, screen elements, labels and the sounds.
/// </summary>
public static class SceneParts
{
	public static GameObject Obj(string name, Transform parent = null, bool active = true)
	{
		GameObject obj = new GameObject(name);
		if (parent != null)
			obj.transform.parent = parent;
		obj.transform.localPosition = Vector3.zero;
		obj.transform.localScale = Vector3.one;
		obj.SetActive(active);
		return obj;
	}

	public static GUITexture Gui(string name, float x, float y, float w, float h, float alpha = 0.5f, Transform parent = null)
	{
		GameObject obj = Obj(name, parent);
		obj.transform.localPosition = new Vector3(x, y, 0);
		obj.transform.localScale = new Vector3(w, h, 1);
		GUITexture tex = obj.AddComponent<GUITexture>();
		tex.color = new Color(0.5f, 0.5f, 0.5f, alpha);
		return tex;
	}

	public static GUIText Label(string name, float x, float y, Transform parent = null)
	{
		GameObject obj = Obj(name, parent);
		obj.transform.localPosition = new Vector3(x, y, 1);
		return obj.AddComponent<GUIText>();
	}

	/// <summary>
	/// SoundManager, and each of its Sound_* objects with an AudioSource.
	/// </summary>
	public static void Sounds()
	{
		SoundManager sound = Obj("SoundManager").AddComponent<SoundManager>();
		foreach (var field in typeof(SoundManager).GetFields())
			if (field.Name.StartsWith("Sound_"))
				Obj(field.Name, sound.transform).AddComponent<AudioSource>();
	}
}
