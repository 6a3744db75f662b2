// Stand-in for Unity's AndroidJavaObject/AndroidJavaClass (not the real engine) and for the phone's share sheet, a host this
// machine lacks: an Intent keeps its action, type and extras, Uri.parse keeps its text, Intent's ACTION_/EXTRA_ constants
// are Android's names, and UnityPlayer.currentActivity starts an Intent by recording it (Runtime.StartedActivities, which
// the host prints). Every other Java call throws, as off Android.
using System;
using System.Collections.Generic;
using UnityEngine.StandIn;

namespace UnityEngine {
	public class AndroidJavaObject {
		readonly string m_ClassName;
		// A parsed Uri's text.
		string m_Text;
		string m_Action;
		string m_Type;
		readonly List<string> m_Extras = new List<string>();

		public AndroidJavaObject(string className, params object[] args) { m_ClassName = className; }

		public void Call(string methodName, params object[] args) { Call<AndroidJavaObject>(methodName, args); }

		public ReturnType Call<ReturnType>(string methodName, params object[] args) {
			switch (m_ClassName + "." + methodName) {
				case "android.content.Intent.setAction": m_Action = (string)args[0]; return This<ReturnType>();
				case "android.content.Intent.setType": m_Type = (string)args[0]; return This<ReturnType>();
				case "android.content.Intent.putExtra": m_Extras.Add(args[0] + "=" + args[1]); return This<ReturnType>();
				case "android.app.Activity.startActivity": Runtime.StartedActivities.Add(args[0].ToString()); return default(ReturnType);
			}
			throw NotOnAndroid(methodName);
		}

		public ReturnType CallStatic<ReturnType>(string methodName, params object[] args) {
			if (m_ClassName == "android.net.Uri" && methodName == "parse") {
				return (ReturnType)(object)new AndroidJavaObject(m_ClassName) { m_Text = (string)args[0] };
			}
			throw NotOnAndroid(methodName);
		}

		public FieldType GetStatic<FieldType>(string fieldName) {
			if (m_ClassName == "android.content.Intent" && (fieldName.StartsWith("ACTION_") || fieldName.StartsWith("EXTRA_"))) {
				int split = fieldName.IndexOf('_');
				return (FieldType)(object)("android.intent." + fieldName.Substring(0, split).ToLowerInvariant() + "." + fieldName.Substring(split + 1));
			}
			if (m_ClassName == "com.unity3d.player.UnityPlayer" && fieldName == "currentActivity") {
				return (FieldType)(object)new AndroidJavaObject("android.app.Activity");
			}
			throw NotOnAndroid(fieldName);
		}

		// An Intent: "ACTION type=TYPE EXTRA=VALUE ..."; a Uri: its text.
		public override string ToString() {
			if (m_Text != null) return m_Text;
			return m_Action + (m_Type != null ? " type=" + m_Type : "") + (m_Extras.Count > 0 ? " " + string.Join(" ", m_Extras) : "");
		}

		ReturnType This<ReturnType>() { return (ReturnType)(object)this; }

		Exception NotOnAndroid(string member) {
			return new Exception("JNI: not running on Android, cannot use " + m_ClassName + "." + member);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject {
		public AndroidJavaClass(string className) : base(className) { }
	}
}
