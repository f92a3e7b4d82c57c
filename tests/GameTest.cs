using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in keeps its state in statics, as Unity does, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs each test in scenes that the example host builds, with a score table of its own.
/// </summary>
public abstract class GameTest : IDisposable
{
	protected GameTest()
	{
		Engine.build = Scenes.Build;
		PlayerPrefs.path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".prefs");
		MainMenuController.EnterTextbox = "Ann";
		// Levels two and three start from the score of the level before them.
		CanonShootingController.score = 0;
		LevelTwoCanonShootingController.score = 0;
		Input.held.Clear();
		Input.axes.Clear();
		Play(0);
	}

	public void Dispose()
	{
		File.Delete(PlayerPrefs.path);
	}

	/// <summary>
	/// Loads the scene and runs its first frame.
	/// </summary>
	protected static void Play(int level)
	{
		Engine.Load(level);
		Engine.Frame();
	}

	protected static GameObject Cannon()
	{
		return GameObject.FindGameObjectWithTag("Player");
	}

	protected static GameObject[] Tagged(string tag)
	{
		return Engine.objects.Where(o => o.tag == tag).ToArray();
	}

	/// <summary>
	/// The running level's shooting controller, the first script on the cannon.
	/// </summary>
	protected static MonoBehaviour Shooting()
	{
		return Cannon().components.OfType<MonoBehaviour>().First();
	}

	/// <summary>
	/// Sets the running level's static score or playerLife.
	/// </summary>
	protected static void Set(string field, int value)
	{
		Shooting().GetType().GetField(field).SetValue(null, value);
	}

	/// <summary>
	/// A bullet from the level's prefab meets the target in one frame; then the spent bullet
	/// leaves, so that it meets nothing else.
	/// </summary>
	protected static void Hit(GameObject target)
	{
		Rigidbody prefab = (Rigidbody)Shooting().GetType().GetField("bullet").GetValue(Shooting());
		Rigidbody bullet = (Rigidbody)UnityEngine.Object.Instantiate(prefab, target.transform.position, Quaternion.identity);
		Engine.Frame();
		Engine.objects.Remove(bullet.gameObject);
	}
}
