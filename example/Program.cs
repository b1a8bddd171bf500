// The start: does the engine host's part for the game's scripts on the stand-ins in stubs/. It keeps
// PlayerPrefs in the file named by the first argument (default PlayerPrefs.txt), starts at the scene
// "Menu" and reads one command a line from standard input; see Player.Run.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

PlayerPrefs.path = args.Length > 0 ? args[0] : "PlayerPrefs.txt";
Host.SceneBuilder = Scenes.Build;
Host.Load("Menu");
string line;
while ((line = Console.ReadLine()) != null) Player.Run(line);

public static class Player
{
	/// <summary>click NAME (press and release), down NAME, up NAME, leave NAME (the pointer leaves
	/// it), wait SECONDS (steps of 0.02 s), key Escape, drag DX DY (one touch step), move NAME X Y
	/// (physics' part: puts the object there), event NAME METHOD (an animation event), show (the live
	/// objects: name, tag, layer, position, text, animator bools that are true, and "playing" for music)
	/// and prefs (the saved preferences). NAME is the first live object of that name.</summary>
	public static void Run(string line)
	{
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return;
		GameObject target = w.Length > 1 ? GameObject.Find(w[1]) : null;
		try
		{
			if ("click down up leave move event".Split(' ').Contains(w[0]) && target == null) Console.WriteLine("error: no object " + (w.Length > 1 ? w[1] : ""));
			else if (w[0] == "click")
			{
				Host.Send(target, "OnMouseDown");
				Host.Send(target, "OnMouseUp");
			}
			else if (w[0] == "down") Host.Send(target, "OnMouseDown");
			else if (w[0] == "up") Host.Send(target, "OnMouseUp");
			else if (w[0] == "leave") Host.Send(target, "OnMouseExit");
			else if (w[0] == "event") Host.Send(target, w[2]);
			else if (w[0] == "wait") for (float t = 0; t < Number(w[1]) - 0.001f; t += 0.02f) Host.Step();
			else if (w[0] == "key" && w[1] == "Escape") Host.Key(KeyCode.Escape);
			else if (w[0] == "drag") Host.Drag(new Vector2(Number(w[1]), Number(w[2])));
			else if (w[0] == "move")
			{
				target.transform.position = new Vector3(Number(w[2]), Number(w[3]), target.transform.position.z);
				Host.Step();
			}
			else if (w[0] == "show")
			{
				foreach (GameObject go in Host.Objects)
				{
					Text text = go.GetComponent<Text>();
					Animator animator = go.GetComponent<Animator>();
					AudioSource audio = go.GetComponent<AudioSource>();
					Console.WriteLine(go.name + " [" + go.tag + "] layer " + go.layer + " at " + go.transform.position.x.ToString("0.00", CultureInfo.InvariantCulture)
						+ " " + go.transform.position.y.ToString("0.00", CultureInfo.InvariantCulture) + (text != null ? " \"" + text.text + "\"" : "")
						+ (animator != null ? string.Concat(animator.parameters.Where(p => p.Value).Select(p => " " + p.Key)) : "")
						+ (audio != null && audio.isPlaying ? " playing" : ""));
				}
			}
			else if (w[0] == "prefs") Console.Write(File.Exists(PlayerPrefs.path) ? File.ReadAllText(PlayerPrefs.path) : "");
			else Console.WriteLine("error: unknown command " + line);
		}
		catch (Exception e)
		{
			Console.WriteLine("error: " + e.Message);
		}
	}

	static float Number(string text)
	{
		return float.Parse(text, CultureInfo.InvariantCulture);
	}
}
