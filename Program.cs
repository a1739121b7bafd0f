// The start: the host's part. It builds the scene and runs its frames.
using System.Linq;
using UnityEngine;
using static System.Console;

// Loads a fixed scene into GameObject, then reads standard input line by line and prints one
// status line per input through Step. Build stores the sound source, both signal renderers and the
// score text in static fields, and Step reads them after its frames, so Build must run before any
// Step. The spawned copies are counted by their "(Clone)" name suffix.
GameObject.Load(Build());
// The loop ends when ReadLine returns null at end of input.
for (string line; (line = ReadLine()) != null;) WriteLine(Step(line));

public partial class Program
{
	static AudioSource sound;
	static Renderer red, green;
	static TextMesh shown;
	static GameObject At(float x, float y, string name = "", params Component[] parts) =>
		new(name, parts) { transform = { position = new() { x = x, y = y } } };
	/// <summary>
	/// Makes five tagged objects with colliders, named tag plus index, e.g. "Player0" to "Player4".
	/// </summary>
	static GameObject[] Cars(string tag) =>
		[.. Enumerable.Range(0, 5).Select(i => new GameObject(tag + i, new Collider()) { tag = tag })];

	public static GameObject[] Build()
	{
		var cam = new Camera();
		var page = new GameObject("page");
		// The assignments inside this initializer capture the parts that Step reports on.
		return [new("camera", cam, sound = new()), new("explosion"), page,
			new("spawner", new playercar { player = Cars("Player"), enemy = Cars("Enemy"),
				obj = [At(-2, -6), At(2, -6)], obj_enemy = [At(-2, 6), At(2, 6)] }),
			At(0, 3, "light", new Collider(), new stopcar { cam1 = cam, maincamera = cam.gameObject, signal_red = new("", red = new()),
				signal_green = new("", green = new()), traffic_jam_page = page, signal_sound = new() { name = "signal" } }),
			At(0, -3, "scoreline", new Collider(), new score { score_txt = new("", shown = new() { text = "0" }), scor_var = new() })];
	}

	public static GameObject[] Spawned() => [.. GameObject.all.Where(o => o.name.EndsWith("(Clone)"))];

	// One typed line (see README.md), then 1.7 s of frames.
	public static string Step(string line)
	{
		// A line of two floats such as "0 3" becomes a tap; any other line is looked up as an
		// object name, and its collider is sent to the scoreline's OnTriggerEnter; a line matching
		// neither only runs frames.
		if (line.Split(' ') is [var a, var b] && float.TryParse(a, out var x) && float.TryParse(b, out var y)) Input.tap = new() { x = x, y = y };
		else if (GameObject.Find(line)?.GetComponent<Collider>() is { } car) GameObject.Find("scoreline").SendMessage("OnTriggerEnter", car);
		for (int i = 0; i < 17; i++) GameObject.Frame();
		var cars = Spawned();
		// Both light flags are printed side by side, so "redgreen" or nothing can appear; a null
		// sound prints empty.
		return $"cars {cars.Length}: {string.Join(" ", cars.TakeLast(2).Select(o => o.name))}; light {(red.enabled ? "red" : "")}{(green.enabled ? "green" : "")}; sound {sound.played?.name}; score {shown.text}";
	}
}
