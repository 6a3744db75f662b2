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
	int activitiesSeen;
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
					// A RepeatButton answers while it is held: the screen of that frame is shown.
					if (n < Gui.Controls.Count && Gui.Controls[n].Kind == "RepeatButton") {
						frames = 1;
					}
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
					sb.Append("nothing named or tagged \"" + arg + "\" in sight\n");
				}
				break;
			case "touch":
				if (!Touch(arg)) {
					sb.Append("touch needs X Y [SECONDS [DX DY]]\n");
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
				sb.Append("commands: show, click N|TEXT, type [N] TEXT, tap NAME|TAG, touch X Y [SECONDS [DX DY]], back, wait SECONDS, quit\n");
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
		while (activitiesSeen < Runtime.StartedActivities.Count) {
			sb.Append("started activity: " + Runtime.StartedActivities[activitiesSeen++] + "\n");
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

	// A touch at screen point (X, Y) in pixels, (0, 0) bottom left as Unity's touches and mouse: a tap, or held for SECONDS
	// and moving (DX, DY) pixels in each frame of it.
	static bool Touch(string arg) {
		float[] v = arg.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(a => float.TryParse(a, NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f : float.NaN).ToArray();
		if (v.Length < 2 || v.Length == 4 || v.Length > 5 || v.Any(float.IsNaN)) {
			return false;
		}
		int held = v.Length > 2 ? (int)Math.Round(v[2] / Runtime.FixedStep) : 0;
		InputQueue.QueueHold(new Vector2(v[0], v[1]), v.Length > 3 ? new Vector2(v[3], v[4]) : Vector2.zero, held);
		return true;
	}

	// A touch where the player sees the active object with that name (else tag): of several, the nearest the camera shows, at
	// a point of its colliders (else of its children's, as a plant's model under it) that the camera's ray reaches first; one
	// without colliders at its position on the screen.
	static bool Tap(string nameOrTag) {
		GameObject[] found = Runtime.AllObjects.Where(o => o.activeInHierarchy && o.name == nameOrTag).ToArray();
		if (found.Length == 0) {
			found = Runtime.AllObjects.Where(o => o.activeInHierarchy && o.tag == nameOrTag).ToArray();
		}
		GameObject cam = GameObject.FindGameObjectWithTag("MainCamera");
		if (found.Length == 0 || cam == null) {
			return false;
		}
		Camera camera = cam.GetComponent<Camera>();
		float nearest = float.MaxValue;
		Vector3 target = Vector3.zero;
		foreach (GameObject go in found) {
			float distance;
			Vector3 point;
			if (Seen(camera, go, out point, out distance) && distance < nearest) {
				nearest = distance;
				target = point;
			}
		}
		if (nearest == float.MaxValue) {
			return false;
		}
		Vector3 screen = camera.WorldToScreenPoint(target);
		InputQueue.QueueTouch(new Vector2(screen.x, screen.y), target);
		return true;
	}

	// A point of the object on the screen where the camera's ray meets it before anything else (its centre first, then a grid
	// over its colliders' bounds), and how far that is.
	static bool Seen(Camera camera, GameObject go, out Vector3 point, out float distance) {
		Collider[] own = go.GetComponents<Collider>().Where(c => c.enabled).ToArray();
		Collider[] colliders = own.Length > 0 ? own : go.GetComponentsInChildren<Collider>().Where(c => c.enabled && c.gameObject.activeInHierarchy).ToArray();
		Vector3 eye = camera.transform.position;
		if (colliders.Length == 0) {
			point = go.transform.position;
			distance = (point - eye).magnitude;
			return OnScreen(camera, point);
		}
		float[] steps = { 0.5f, 0.1f, 0.3f, 0.7f, 0.9f };
		foreach (Collider c in colliders) {
			Bounds b = c.bounds;
			foreach (float x in steps) {
				foreach (float y in steps) {
					foreach (float z in steps) {
						point = b.min + Vector3.Scale(b.size, new Vector3(x, y, z));
						RaycastHit hit;
						if (OnScreen(camera, point) && Physics.Raycast(new Ray(eye, point - eye), out hit) && colliders.Contains(hit.collider)) {
							distance = hit.distance;
							return true;
						}
					}
				}
			}
		}
		point = Vector3.zero;
		distance = 0f;
		return false;
	}

	static bool OnScreen(Camera camera, Vector3 world) {
		Vector3 s = camera.WorldToScreenPoint(world);
		return s.z > 0f && s.x >= 0f && s.x <= Screen.width && s.y >= 0f && s.y <= Screen.height;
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
