using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the game as the player does: a fresh engine, empty PlayerPrefs, scene 0 loaded by the start's scene table.
public abstract class Play : System.IDisposable
{
	protected Play()
	{
		Engine.Reset();
		Scenes.Register();
		Load(0);
	}

	// A script's exception is recorded and the frame goes on, as in Unity; no test may see one.
	public void Dispose() => Assert.DoesNotContain(Engine.events, e => e.StartsWith("exception"));

	protected static void Load(int level)
	{
		Application.LoadLevel(level);
		Engine.Frame();
		Engine.Frame();
	}

	// Loads a scene of the given index that the test lays out itself, as an escort scene would be.
	protected static void Build(int level, System.Action build)
	{
		Engine.scenes[level] = Scenes.Scene(Engine.scenes[level].name, build);
		Load(level);
	}

	protected static void Key()
	{
		Engine.key = KeyCode.Escape;
		Engine.Frame();
		Engine.Frame();
	}

	// As the start does: the click's frame, then one that draws its outcome.
	protected static void Click(string field)
	{
		Assert.True(Scenes.Click(field), field);
		Engine.Frame();
	}

	protected static T Find<T>() where T : Component => Engine.objects.SelectMany(o => o.components).OfType<T>().First();
	protected static string Scene => Engine.scenes[Application.loadedLevel].name;
	protected static int Count(string e) => Engine.events.Count(x => x == e);

	protected static bool Drawn(string field)
	{
		Rect rect = Assert.NotNull(Scenes.RectNamed(field));
		return Engine.drawn.Any(d => d.rect.Equals(rect));
	}
}
