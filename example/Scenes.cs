// The scenes of the build, in build order, made in code as the editor would have laid them out
// (engine scenes are not written): the objects, names, tags and components that the scripts look up.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
	public static void Register()
	{
		Engine.scenes.Add(Scene("Level0", Level0));
		for (int i = 1; i <= 6; i++)
			Engine.scenes.Add(Scene("Mission" + i, Mission));
		Engine.scenes.Add(Scene("GameOver", () => Make("GameOver", "Untagged", new Vector3(0, 0, 0), typeof(GameOver))));
		Engine.scenes.Add(Scene("LevelCompleted", () => Make("LevelCompleted", "Untagged", new Vector3(0, 0, 0), typeof(LevelCompeted))));
		foreach (string prefab in new[] { "FatZombie", "FemaleZombie", "MaleZombiePrefab" })
		{
			GameObject zombie = Make(prefab, "Zombies", new Vector3(0, 0, 0), typeof(ZombieScript), typeof(Animation), typeof(Collider));
			Engine.objects.Remove(zombie);
			Resources.registered[prefab] = zombie;
		}
		foreach (string bar in new[] { "greenBar", "yellowBar", "redBar" })
			Resources.registered[bar] = new Texture2D { name = bar };
	}

	static void Level0()
	{
		AdmobAdds ads = (AdmobAdds)Make("Level0", "Untagged", new Vector3(0, 0, 0), typeof(Level0), typeof(AudioSource), typeof(AdmobAdds)).components.Last();
		ads.BannerID = "menu-banner";
		ads.InterstitialID = "menu-interstitial";
		ads.MainMenu_Banner = true;
	}

	static void Mission()
	{
		// Odd missions drive the ambulance toward -x, even ones toward +x; its front collider leads.
		float ahead = Application.loadedLevel % 2 == 1 ? -1 : 1;
		Make("GameMaster", "GameMaster", new Vector3(0, 0, 0), typeof(GameMaster), typeof(HealthControl), typeof(PauseResume), typeof(Quiting), typeof(GameOverOrLevelCompleted), typeof(GUIScript));
		GameObject ambulance = Make("Ambulance", "Ambulance", new Vector3(0, 0, 0), typeof(AmbulanceScript), typeof(AudioSource));
		GameObject front = Make("FrontCol", "FrontCol", new Vector3(2.5f * ahead, 0, 0), typeof(Collider));
		front.transform.parent = ambulance.transform;
		front.GetComponent<Collider>().radius = 1.5f;
		Make("Player", "Player", new Vector3(0, 2, 0), typeof(AudioSource), typeof(AudioListener), typeof(SoundPlaying));
		// Spawn points line the road ahead of the ambulance, on either side of it; the last one is behind it.
		for (int i = 1; i <= 12; i++)
			Make("SpawnPoint" + i, "Untagged", new Vector3(ahead * (i < 12 ? 50 * i - 30 : -30), 0, i % 2 == 0 ? 3 : -3));
	}

	// A scene of the build: its objects, then the inspector's layout of their fields.
	public static (string name, System.Action build) Scene(string name, System.Action build) => (name, () => { build(); Layout(); });

	public static GameObject Make(string name, string tag, Vector3 position, params System.Type[] parts)
	{
		GameObject made = new GameObject(name) { tag = tag };
		made.transform.position = position;
		foreach (System.Type part in parts)
			made.AddComponent(part);
		return made;
	}

	public static IEnumerable<(Component component, FieldInfo field)> Fields() =>
		Engine.objects.SelectMany(o => o.components).SelectMany(c => c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public).Select(f => (c, f)));

	// As an inspector would: each zero Rect field gets its own place on a plain grid; missing styles, art and clips are blank.
	static void Layout()
	{
		int place = 0;
		foreach (var (component, field) in Fields())
		{
			object value = field.GetValue(component);
			if (field.FieldType == typeof(Rect) && value.Equals(default(Rect)))
				field.SetValue(component, new Rect(place % 8 * 160, place / 8 % 13 * 60, 150, 50));
			else if (value == null && (field.FieldType == typeof(Texture2D) || field.FieldType == typeof(AudioClip)))
			{
				Object blank = (Object)System.Activator.CreateInstance(field.FieldType);
				blank.name = field.Name;
				field.SetValue(component, blank);
			}
			else if (value == null && field.FieldType == typeof(GUIStyle))
				field.SetValue(component, new GUIStyle());
			if (field.FieldType == typeof(Rect))
				place++;
		}
	}

	// The value of the scene's Rect field named "field" or "Component.field"; null when it has none.
	public static Rect? RectNamed(string name) => Fields()
		.Where(f => f.field.FieldType == typeof(Rect) && (f.field.Name == name || f.component.GetType().Name + "." + f.field.Name == name))
		.Select(f => (Rect?)f.field.GetValue(f.component)).FirstOrDefault();

	// Clicks the centre of that Rect field for one frame; false when the scene has none.
	public static bool Click(string name)
	{
		if (!(RectNamed(name) is Rect r))
			return false;
		Engine.click = new Vector3(r.x + r.width / 2, r.y + r.height / 2, 0);
		Engine.Frame();
		return true;
	}
}
