// Stand-in for Unity's TextAnchor and ScaleMode (not the real engine): the GUI's enums, with Unity's values.
namespace UnityEngine {
	public enum TextAnchor {
		UpperLeft = 0,
		UpperCenter = 1,
		UpperRight = 2,
		MiddleLeft = 3,
		MiddleCenter = 4,
		MiddleRight = 5,
		LowerLeft = 6,
		LowerCenter = 7,
		LowerRight = 8
	}

	public enum ScaleMode {
		StretchToFill = 0,
		ScaleAndCrop = 1,
		ScaleToFit = 2
	}
}
