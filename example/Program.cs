// Example host: builds the scene and prefabs, then plays frames and one touch.
using System.Linq;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		// args[0] names the popup, args[1] and args[2] give the touch point, and an optional
		// args[3] is deltaY, which defaults to 0.
		float x = float.Parse(args[1]), y = float.Parse(args[2]);
		Open(args[0], args.Length > 3 ? float.Parse(args[3]) : 0);
		// Runs 45 frames before the touch, as the button test in tests/JobTests.cs also does.
		Play(45);
		Show();
		// Each phase gets its own frame, so this press lasts three frames.
		Press(x, y, TouchPhase.Began, TouchPhase.Stationary, TouchPhase.Moved);
		Show();
		Press(x, y, TouchPhase.Ended);
		Play(20);
		Show();
	}

	public static void Open(string popup, float deltaY)
	{
		// Empties the scene so that repeated calls, such as one per test, start from nothing.
		GameObject.all.Clear();
		new GameObject("SoundEffectsHelper", new Transform(), new SoundEffectsHelper { tapSound = new AudioClip { name = "tap" } });
		new GameObject("House", new Transform(), new HouseScript());
		new GameObject("Title", new Transform { position = new Vector3(0, 6, 40) }, new Rigidbody2D(), new TitleScript());
		new GameObject("Subtitle", new Transform { position = new Vector3(6, 2.2f, 40) }, new Rigidbody2D(), new TitleScript());
		// The buttons' templates sit at x -1 and 1 around the popup at x 0. The clone keeps
		// references to these templates through its buttons field.
		var prompt = Prefab("Prompt", 0, Prefab("Yes", -1), Prefab("No", 1));
		var prompt2 = Prefab("Prompt2", 0, Prefab("Again", -1), Prefab("Menu", 1));
		// These 40 frames pass before the popup exists, so only the objects built above start and
		// update in them.
		Play(40);
		CraneMove.delta_y = deltaY;
		// Instantiate shallow-copies each component, so the clone's PromptScript shares the same
		// buttons array.
		Object.Instantiate(popup == "Prompt2" ? prompt2 : prompt);
	}

	static Transform Prefab(string name, float x, params Transform[] buttons)
	{
		// A popup sits at y 0, and a button, which has no buttons of its own, sits at y -1.
		var transform = new Transform { position = new Vector3(x, buttons.Length > 0 ? 0 : -1, 0) };
		// The constructor adds the object to the scene list, and Remove takes it straight back
		// out. That keeps templates out of Host.Frame and out of Physics2D.OverlapPoint.
		GameObject.all.Remove(new GameObject(name, transform, new SpriteRenderer(), new Collider2D(), new PromptScript { buttons = buttons }));
		return transform;
	}

	public static void Play(int frames)
	{
		for (int i = 0; i < frames; i++) Host.Frame();
	}

	public static void Press(float x, float y, params TouchPhase[] phases)
	{
		foreach (var phase in phases)
		{
			Input.touches = new[] { new Touch { position = new Vector3(x, y, 0), phase = phase } };
			Host.Frame();
		}
		// Clears the touch so later frames see no input.
		Input.touches = new Touch[0];
	}

	static void Show()
	{
		foreach (var t in GameObject.all.Select(o => o.GetComponent<Transform>()))
			System.Console.WriteLine($"{t.gameObject.name} {t.position} {t.localScale}");
		System.Console.WriteLine();
	}
}
