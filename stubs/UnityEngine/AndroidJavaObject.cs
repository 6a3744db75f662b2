// Stand-in for Unity's AndroidJavaObject/AndroidJavaClass (not the real engine): not on Android, so construction only records the class and every Java call throws, as in Unity's editor.
using System;

namespace UnityEngine {
	public class AndroidJavaObject {
		readonly string m_ClassName;

		public AndroidJavaObject(string className, params object[] args) { m_ClassName = className; }

		public void Call(string methodName, params object[] args) { throw NotOnAndroid(methodName); }
		public ReturnType Call<ReturnType>(string methodName, params object[] args) { throw NotOnAndroid(methodName); }
		public ReturnType CallStatic<ReturnType>(string methodName, params object[] args) { throw NotOnAndroid(methodName); }
		public FieldType GetStatic<FieldType>(string fieldName) { throw NotOnAndroid(fieldName); }

		Exception NotOnAndroid(string member) {
			return new Exception("JNI: not running on Android, cannot use " + m_ClassName + "." + member);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject {
		public AndroidJavaClass(string className) : base(className) { }
	}
}
