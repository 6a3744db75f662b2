// One game from its start: builds the scene, runs the frames, and plays the typed commands as the player's input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Text;
using UnityEngine;
using UnityEngine.StandIn;

public class Session {
	int urlsSeen;
	bool quitSeen;

	public bool Ended { get; private set; }
	// What the first frame showed.
	public string StartOutput { get; private set; }

	// dataDir: Application.persistentDataPath (created); version: Application.version, when given.
	public Session(string dataDir, string version = null) {
		Runtime.Reset();
		ResetGameStatics();
		Directory.CreateDirectory(dataDir);
		Runtime.DataFolder = Path.GetFullPath(dataDir);
		if (version != null) {
			Application.version = version;
		}
		Scene.Build();
		StartOutput = Frames(1);
	}

	// Plays one command line and returns what came back: the echo, the screen's controls, opened URLs, quit, exceptions.
	public string Do(string line) {
		line = line.Trim();
		StringBuilder sb = new StringBuilder("> " + line + "\n");
		if (line.Length == 0) {
			return sb.ToString();
		}
		int space = line.IndexOf(' ');
		string cmd = space < 0 ? line : line.Substring(0, space);
		string arg = space < 0 ? "" : line.Substring(space + 1).Trim();
		// A click, typing or the back button is answered in the next frame; one more frame shows what it led to.
		int frames = cmd == "click" || cmd == "type" || cmd == "back" ? 2 : 1;
		switch (cmd) {
			case "show":
				break;
			case "click":
				int n;
				if (!int.TryParse(arg, out n)) {
					n = FindControl(arg);
				}
				if (n < 0) {
					sb.Append("no control \"" + arg + "\"\n");
				} else {
					Gui.QueueClick(n);
				}
				break;
			case "type":
				int field;
				int split = arg.IndexOf(' ');
				if (split > 0 && int.TryParse(arg.Substring(0, split), out field)) {
					Gui.QueueType(field, arg.Substring(split + 1));
				} else {
					Gui.QueueType(-1, arg);
				}
				break;
			case "tap":
				if (!Tap(arg)) {
					sb.Append("nothing active named or tagged \"" + arg + "\"\n");
				}
				break;
			case "back":
				InputQueue.QueueButton("Cancel");
				break;
			case "wait":
				float seconds;
				if (!float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)) {
					sb.Append("wait needs seconds\n");
					seconds = 0f;
				}
				frames = Math.Max(1, (int)Math.Ceiling(seconds / Runtime.FixedStep));
				break;
			case "quit":
				Ended = true;
				return sb.ToString();
			default:
				sb.Append("commands: show, click N|TEXT, type [N] TEXT, tap NAME|TAG, back, wait SECONDS, quit\n");
				return sb.ToString();
		}
		sb.Append(Frames(frames));
		return sb.ToString();
	}

	// Runs the frames (and more while a queued tap still plays), then tells what the screen shows and what happened.
	string Frames(int count) {
		StringWriter caught = new StringWriter();
		TextWriter stderr = Console.Error;
		Console.SetError(caught);
		try {
			for (int i = 0; i < count || InputQueue.Busy; i++) {
				Runtime.RunFrame();
			}
		} finally {
			Console.SetError(stderr);
		}
		StringBuilder sb = new StringBuilder(Gui.Format());
		while (urlsSeen < Runtime.OpenedUrls.Count) {
			sb.Append("opened URL: " + Runtime.OpenedUrls[urlsSeen++] + "\n");
		}
		if (Runtime.QuitRequested && !quitSeen) {
			quitSeen = true;
			sb.Append("quit requested\n");
		}
		foreach (string l in caught.ToString().Split('\n')) {
			if (l.StartsWith("exception:")) {
				sb.Append(l.TrimEnd('\r') + "\n");
			} else if (l.Length > 0) {
				stderr.WriteLine(l);
			}
		}
		return sb.ToString();
	}

	// The number of the first control of the last pass with that text (or image `<TEXT>`), else one that contains it.
	static int FindControl(string text) {
		IReadOnlyList<Control> cs = Gui.Controls;
		for (int i = 0; i < cs.Count; i++) {
			if (cs[i].Text == text || cs[i].Text == "<" + text + ">") {
				return i;
			}
		}
		for (int i = 0; i < cs.Count; i++) {
			if (cs[i].Text.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0) {
				return i;
			}
		}
		return -1;
	}

	// A touch where the active object with that name (else tag) stands: the centre of its collider (else of its first active
	// child's, as a plant's model under it), else its position.
	static bool Tap(string nameOrTag) {
		GameObject go = Runtime.AllObjects.FirstOrDefault(o => o.activeInHierarchy && o.name == nameOrTag)
			?? Runtime.AllObjects.FirstOrDefault(o => o.activeInHierarchy && o.tag == nameOrTag);
		GameObject cam = GameObject.FindGameObjectWithTag("MainCamera");
		if (go == null || cam == null) {
			return false;
		}
		Collider c = go.GetComponentInChildren<Collider>();
		Vector3 world = c != null ? c.bounds.center : go.transform.position;
		Vector3 screen = cam.GetComponent<Camera>().WorldToScreenPoint(world);
		InputQueue.QueueTouch(new Vector2(screen.x, screen.y), world);
		return true;
	}

	// A new game starts in a new process in Unity: the game's static fields go back to their first values.
	static void ResetGameStatics() {
		Type[] types = typeof(GameData).Assembly.GetTypes().Where(t => !t.ContainsGenericParameters).ToArray();
		foreach (Type t in types) {
			foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)) {
				if (!f.IsLiteral && !f.IsInitOnly) {
					f.SetValue(null, null);
				}
			}
		}
		foreach (Type t in types) {
			if (t.TypeInitializer != null) {
				// Reflection will not run a static constructor twice; a call in IL does.
				DynamicMethod rerun = new DynamicMethod("rerun", null, Type.EmptyTypes, t.Module, true);
				ILGenerator il = rerun.GetILGenerator();
				il.Emit(OpCodes.Call, t.TypeInitializer);
				il.Emit(OpCodes.Ret);
				rerun.Invoke(null, null);
			}
		}
	}
}
