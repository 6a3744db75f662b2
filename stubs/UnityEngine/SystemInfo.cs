// Stand-in for Unity's SystemInfo (not the real engine): a device id made once and kept in DataFolder/device-id.txt.
using System;
using System.IO;
using UnityEngine.StandIn;

namespace UnityEngine {
	public static class SystemInfo {
		public static string deviceUniqueIdentifier {
			get {
				string file = Path.Combine(Runtime.DataFolder, "device-id.txt");
				if (File.Exists(file)) {
					string id = File.ReadAllText(file).Trim();
					if (id.Length > 0) return id;
				}
				string made = Guid.NewGuid().ToString("N");
				Directory.CreateDirectory(Runtime.DataFolder);
				File.WriteAllText(file, made);
				return made;
			}
		}
	}
}
