// The engine's part: builds each scene as its scene file would hold it, runs frames of 0.1 s and reads the
// player's commands from standard input, printing one screen line after each.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
	const string usage = "commands: wait S | back | click NAME | hit N";

	static void Main()
	{
		// The first wait 0 runs one frame, which builds and starts the queued splash scene; lines
		// are then read until input ends or Engine.quit is set.
		Load("load");
		Console.WriteLine(Command("wait 0"));
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
			Console.WriteLine(Command(line));
	}

	public static void Load(string scene)
	{
		Engine.Build = Build;
		Application.LoadLevel(scene);
	}

	/// <summary>
	/// Frame calls this right after clearing all objects, so Main is created first and is
	/// objects[0], which receives every click.
	/// </summary>
	public static void Build(string scene)
	{
		var main = new GameObject("Main");
		if (scene == "load")
			main.AddComponent<delay>();
		else if (scene == "MainMenu")
		{
			main.AddComponent<mainmenubutton>().ext = new GameObject("ext");
			main.AddComponent<AdmobInterstitial>();
		}
		else if (scene == "levelselect")
			main.AddComponent<levelselect>().lok = Enumerable.Range(0, 10).Select(i => new GameObject("lok" + i)).ToArray();
		else
		{
			// Any other name is a level: level7 gives n 7, hence eight dinos and level8 next,
			// while level10 leads back to levelselect.
			int n = int.Parse(scene.Substring(5));
			var gui = main.AddComponent<guimanage>();
			gui.gameTime = 60;
			gui.n_dino = n + 1;
			gui.currentlevel = n;
			gui.nxtlevel = n < 10 ? "level" + (n + 1) : "levelselect";
			gui.timeg = new GameObject("timeg");
			gui.counter = gui.timeg.AddComponent<Text>();
			gui.total_dino = new GameObject("total").AddComponent<Text>();
			gui.exitp = new GameObject("exitp");
			gui.pausep = new GameObject("pausep");
			gui.pauseb = new GameObject("pauseb");
			gui.win = new GameObject("win");
			gui.lose = new GameObject("lose");
			for (int i = 1; i <= n + 1; i++)
			{
				var dino = new GameObject("dino" + i);
				dino.AddComponent<Animation>();
				var damage = dino.AddComponent<Damage>();
				// Parenting the sounds to their dino lets Frame remove them together when the dino
				// is destroyed.
				damage.dinosound = new GameObject(dino.name + "sound") { parent = dino };
				damage.dinosound1 = new GameObject(dino.name + "sound1") { parent = dino };
			}
		}
	}

	public static string Command(string line)
	{
		// The appended space makes Split give two parts even for a lone verb such as back, whose
		// argument is then empty.
		var words = (line + " ").Split(' ', 2);
		string verb = words[0], arg = words[1].Trim();
		float seconds;
		int frames = 1, n;
		// Ten frames per second, rounded, at least one: wait 2.5 runs 25 frames, and wait 0 runs
		// one.
		if (verb == "wait" && float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
			frames = Math.Max(1, (int)Math.Round(seconds * 10));
		else if (verb == "back")
			Engine.Press(KeyCode.Escape);
		else if (verb == "click" && arg != "")
			Engine.objects[0].SendMessage(arg);
		else if (verb == "hit" && int.TryParse(arg, out n))
			Engine.objects.Find(o => o.name == "dino" + n)?.SendMessage("ApplyDamage", 1f);
		else
			return usage;
		// The key press or message is applied before the frames run, so the first frame's Update
		// already sees it.
		for (; frames > 0; frames--)
			Engine.Frame(0.1f);
		return Screen();
	}

	/// <summary>
	/// The fields are the scene name, every Text, the names of active objects, each Animation's
	/// clip or -, and timeScale.
	/// </summary>
	public static string Screen()
	{
		var objects = Engine.objects;
		return string.Join(" | ", new[] { Engine.scenes[Application.loadedLevel] }
			.Concat(objects.Select(o => o.GetComponent<Text>()).Where(t => t != null).Select(t => t.text))
			.Append("active: " + string.Join(" ", objects.Where(o => o.activeSelf).Select(o => o.name)))
			.Concat(objects.Select(o => o.GetComponent<Animation>()).Where(a => a != null).Select(a => a.gameObject.name + ":" + (a.playing ?? "-")))
			.Append("timeScale " + Time.timeScale));
	}
}
