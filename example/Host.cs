// Plays the engine's part: builds each scene's objects in code, reads one frame of input a line,
// sends the engine's messages and prints the objects.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Host {
	public static string level;
	public static List<GameObject> objects = new List<GameObject> ();

	/// <summary>
	/// First object with that exact name, or null when none has it.
	/// </summary>
	public static GameObject Find (string name) => objects.Find (o => o.name == name);

	static GameObject Add (string name) {
		var o = new GameObject (name);
		objects.Add (o);
		return o;
	}

	public static void Load (string name) {
		level = name;
		// Cleared first so that a load asked for in the frame just run doesn't fire again after
		// this one.
		Application.levelToLoad = null;
		objects.Clear ();
		if (name == "first scene")
			Add ("title").AddComponent<firsttosecond> ();
		if (name == "final pro") {
			var player = Add ("player");
			player.AddComponent<AudioSource> ();
			var move = player.AddComponent<playermove> ();
			player.AddComponent<afterdeath> ();
			move.scoreval = Add ("score").AddComponent<GUIText> ();
			var wall = Add ("wall").AddComponent<disablecontrol> ();
			wall.go = player;
			wall.deathtext = Add ("deathtext").AddComponent<GUIText> ();
			Add ("camera").AddComponent<camfollow4> ().target = player.transform;
			Add ("left").AddComponent<lefttexture> ().target = player.transform;
			Add ("right").AddComponent<texturecode> ().target = player.transform;
			Add ("player1").AddComponent<player1move> ().scoreval = Add ("score1").AddComponent<GUIText> ();
			Add ("cube").AddComponent<NewBehaviourScript> ();
		}
		if (name == "end scene") {
			Add ("playagain").AddComponent<playagain> ();
			Add ("close").AddComponent<close> ();
		}
		// Start goes out only after the whole scene is built, so fields such as scoreval, go and
		// target are already set when each script starts.
		foreach (var o in objects)
			o.SendMessage ("Start");
	}

	public static void Frame (string line) {
		// Moves last frame's keys into lastKeys before this line's keys are added, which is what
		// lets GetKeyDown report a key only on its first frame.
		Input.NewFrame ();
		var words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		for (int i = 0; i < words.Length; i++) {
			var w = words[i];
			var target = i + 1 < words.Length ? Find (words[i + 1]) : null;
			if (Enum.TryParse (w, out KeyCode key)) {
				Input.keys.Add (key);
			} else if (w == "tap") {
				Input.mouse = true;
			} else if (w == "touch" && i + 4 < words.Length) {
				// The next four words are finger id, phase, x and y, as in touch 0 Began 100 100,
				// and they are skipped so that none is read as a word of its own.
				Input.touches.Add (new Touch { fingerId = int.Parse (words[i + 1]), phase = Enum.Parse<TouchPhase> (words[i + 2]),
					position = new Vector2 (float.Parse (words[i + 3]), float.Parse (words[i + 4])) });
				i += 4;
			} else if (w == "click" && target != null) {
				target.SendMessage ("OnMouseDown");
				i++;
			} else if (w == "hit" && target != null) {
				target.SendMessage ("OnCollisionEnter", new Collision ());
				i++;
			} else if (w == "enter" && target != null) {
				target.SendMessage ("OnTriggerEnter", new Collider ());
				i++;
			} else {
				// A verb whose next word names no object also lands here, and that next word is
				// then read on its own.
				Console.WriteLine ("unknown word: " + w);
			}
		}
		Time.frameCount++;
		// A fixed step of 1/60 second makes every run move the same.
		Time.deltaTime = 1 / 60f;
		// Runs on a copy of the list; LoadLevel only records a name, so the scene switches after
		// every object has updated.
		foreach (var o in objects.ToArray ())
			o.SendMessage ("Update");
		if (Application.levelToLoad != null)
			Load (Application.levelToLoad);
	}

	public static void Main () {
		Load ("first scene");
		string line;
		while ((line = Console.ReadLine ()) != null) {
			Frame (line);
			Console.WriteLine ($"frame {Time.frameCount} in {level}");
			foreach (var o in objects)
				Console.WriteLine ($"{o.name} {o.transform.position} {o.transform.rotation} {o.GetComponent<GUIText> ()?.text}");
			if (Application.quitting) {
				Console.WriteLine ("quit");
				return;
			}
		}
	}
}
