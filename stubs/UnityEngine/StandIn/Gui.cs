// Stand-in for Unity's IMGUI event handling (not the real engine): records each OnGUI pass's controls and answers the clicks and typing queued for the next pass.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace UnityEngine.StandIn {
	public class Control {
		public string Kind;
		public string Text;
		// true when Text is `<name>` of the control's image rather than its own text.
		public bool IsImage;
	}

	public static class Gui {
		class Queued {
			public int Index;
			public string Kind;
			public string Text;
			public string Typed;
			public bool IsType;
		}

		static List<Control> lastPass = new List<Control>();
		static List<Control> pass = new List<Control>();
		static List<Queued> queued = new List<Queued>();
		static List<Queued> active = new List<Queued>();
		// true once the kinds of this pass's controls no longer line up with the previous pass's (controls were added or
		// removed); texts alone changing (a clock, the money) keep the numbers valid.
		static bool diverged;

		public static IReadOnlyList<Control> Controls { get { return lastPass; } }

		public static void BeginPass() {
			pass = new List<Control>();
			active = queued;
			queued = new List<Queued>();
			diverged = false;
			GUI.skin = null;
		}

		public static void EndPass() {
			lastPass = pass;
			pass = new List<Control>();
			active = new List<Queued>();
		}

		public static string Format() {
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < lastPass.Count; i++) {
				Control c = lastPass[i];
				sb.Append('[').Append(i).Append("] ").Append(c.Kind).Append(' ');
				string text = c.Text.Replace("\r", "\\r").Replace("\n", "\\n");
				if (c.IsImage) {
					sb.Append(text);
				} else {
					sb.Append('"').Append(text).Append('"');
				}
				sb.Append('\n');
			}
			return sb.ToString();
		}

		public static void QueueClick(int index) {
			Queued q = new Queued { Index = index };
			if (index >= 0 && index < lastPass.Count) {
				q.Kind = lastPass[index].Kind;
				q.Text = lastPass[index].Text;
			}
			queued.Add(q);
		}

		public static void QueueType(int controlIndex, string text) {
			Queued q = new Queued { Index = controlIndex, Typed = text ?? "", IsType = true };
			if (controlIndex >= 0 && controlIndex < lastPass.Count) {
				q.Kind = lastPass[controlIndex].Kind;
			}
			queued.Add(q);
		}

		public static GUISkin NewSkin(string name) {
			GUISkin skin = new GUISkin();
			skin.name = name;
			return skin;
		}

		// Drops every recorded pass and queued input (Runtime.Reset).
		public static void Reset() {
			lastPass = new List<Control>();
			pass = new List<Control>();
			queued = new List<Queued>();
			active = new List<Queued>();
			diverged = false;
			GUI.Reset();
		}

		// Records a control of this pass; returns its number, or -1 when it draws nothing (no text, no image, !always).
		internal static int Draw(string kind, string text, Texture image, bool always) {
			Control c = new Control { Kind = kind };
			if (!string.IsNullOrEmpty(text)) {
				c.Text = text;
			} else if (image != null) {
				c.Text = "<" + image.name + ">";
				c.IsImage = true;
			} else if (always) {
				c.Text = "";
			} else {
				return -1;
			}
			int index = pass.Count;
			pass.Add(c);
			if (!diverged && (index >= lastPass.Count || lastPass[index].Kind != c.Kind)) {
				diverged = true;
			}
			return index;
		}

		internal static int Draw(string kind, GUIContent content, bool always) {
			return content == null ? Draw(kind, null, null, always) : Draw(kind, content.text, content.image, always);
		}

		// Whether a queued click hits control `index` of this pass: the same number with the same text as before,
		// else the first control with that text once the numbers have shifted (or past that number).
		internal static bool Clicked(int index) {
			if (index < 0) {
				return false;
			}
			Control c = pass[index];
			for (int i = 0; i < active.Count; i++) {
				Queued q = active[i];
				if (q.IsType) {
					continue;
				}
				bool hit;
				if (q.Text == null) {
					hit = q.Index == index;
				} else {
					hit = q.Kind == c.Kind && q.Text == c.Text && (q.Index == index || index > q.Index || diverged);
				}
				if (hit) {
					active.RemoveAt(i);
					return true;
				}
			}
			return false;
		}

		// The text typed into control `index` of this pass, or null.
		internal static string Typed(int index) {
			if (index < 0) {
				return null;
			}
			Control c = pass[index];
			for (int i = 0; i < active.Count; i++) {
				Queued q = active[i];
				if (!q.IsType) {
					continue;
				}
				bool hit;
				if (q.Index == -1) {
					hit = c.Kind == "TextField" || c.Kind == "TextArea" || c.Kind == "PasswordField";
				} else {
					hit = q.Index == index && (q.Kind == null || q.Kind == c.Kind)
						|| q.Kind == c.Kind && index > q.Index && diverged;
				}
				if (hit) {
					active.RemoveAt(i);
					return q.Typed;
				}
			}
			return null;
		}

		// Replaces the recorded text of control `index` (a field shows what it returns).
		internal static void SetText(int index, string text) {
			if (index >= 0) {
				pass[index].Text = text;
			}
		}

		internal static float ParseValue(string text, float value) {
			float f;
			return float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out f) ? f : value;
		}

		internal static string FormatValue(float value) {
			return value.ToString(CultureInfo.InvariantCulture);
		}
	}
}
